// A plain stand-in for the game's mesher: a vertex a block, no faces.
public class MeshGeneratorPrefab(Prefab _prefab) {
	/// <summary>
	/// Meshes both terrain and shaped blocks. NoTerrain meshes shaped blocks only, and TerrainOnly
	/// meshes terrain blocks only.
	/// </summary>
	public void GenerateMeshOffset(Vector3i _min, Vector3i _max, VoxelMesh[] _meshes) => GenerateMesh(_min, _max, _meshes, true, true);

	public void GenerateMeshNoTerrain(Vector3i _min, Vector3i _max, VoxelMesh[] _meshes) => GenerateMesh(_min, _max, _meshes, false, true);

	public void GenerateMeshTerrainOnly(Vector3i _min, Vector3i _max, VoxelMesh[] _meshes) => GenerateMesh(_min, _max, _meshes, true, false);

	/// <summary>
	/// Adds one vertex at each block position in [_min, _max) to the mesh at the block's meshIndex.
	/// _meshes therefore needs an entry for every meshIndex that occurs.
	/// </summary>
	void GenerateMesh(Vector3i _min, Vector3i _max, VoxelMesh[] _meshes, bool _terrain, bool _shapes) {
		// The bounds also stop at the prefab size, so a _max beyond the prefab is cut to its edge,
		// but a negative _min throws in GetBlock.
		for (int y = _min.y; y < _max.y && y < _prefab.size.y; y++) {
			for (int x = _min.x; x < _max.x && x < _prefab.size.x; x++) {
				for (int z = _min.z; z < _max.z && z < _prefab.size.z; z++) {
					Block block = _prefab.GetBlock(x, y, z).Block;
					// Blocks with no shape or a model-entity shape get no vertex. Terrain-mesh
					// blocks need _terrain and all others need _shapes, so GenerateMeshNoTerrain
					// skips meshIndex 5.
					if (block.shape is not (null or BlockShapeModelEntity) && (block.meshIndex == MeshDescription.MESH_TERRAIN ? _terrain : _shapes)) {
						_meshes[block.meshIndex].vertices.Add(new(x, y, z));
					}
				}
			}
		}
	}
}
