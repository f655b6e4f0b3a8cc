/// <summary>
/// A VoxelMesh with default flags and a settable IsPreviewVoxelMesh flag.
/// </summary>
public class VoxelMeshTerrain : VoxelMesh {
	public bool IsPreviewVoxelMesh;

	public VoxelMeshTerrain(int _meshIndex, int _initialSize) : base(_meshIndex, _initialSize, CreateFlags.Default) { }
}
