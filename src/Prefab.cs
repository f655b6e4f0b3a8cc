/*
 * Builds a preview object hierarchy for this prefab under a given parent, one section at a time,
 * and yields after each section so a caller can spread the work over several steps. Sections are
 * 16 blocks wide in x and z and 8 high. For each section it creates one mesh object per mesh
 * description and six voxel mesh buffers, fills the buffers with a prefab mesh generator according
 * to the terrain and block-shape flags, and copies them into the mesh filters. Model-entity blocks
 * can also be placed as pooled objects. At the end it positions the root and logs the elapsed
 * time.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class Prefab : INeighborBlockCache, IChunkAccess {
	public IEnumerator<object> CreatePreviewGO(GameObject obj, string _name, Transform _parent, bool _genTerrain, bool _genBlockShapes, bool _genBlockModels, Vector3 _position, int _heightLimit = 0) {
		MicroStopwatch sw = new(true);
		GameObject previewGo = new();
		previewGo.name = _name;
		previewGo.transform.SetParent(_parent);
		const int kChunkHeight = 8;
		// Zero means the full height. A negative limit counts from the y offset: with yOffset -5
		// and limit -2 the limit becomes 7. The result is then clamped to 0..size.y.
		if (_heightLimit == 0) {
			_heightLimit = size.y;
		} else if (_heightLimit < 0) {
			_heightLimit = ((-yOffset) - _heightLimit);
		}
		_heightLimit = Mathf.Clamp(_heightLimit, 0, size.y);
		for (int y = 0; y <= _heightLimit; y += kChunkHeight) {
			// The loops use <=, so size.x 32 gives columns at 0, 16 and 32, and the last column
			// starts at the edge of the prefab.
			for (int x = 0, xIdx = 0; x <= size.x; x += 16, xIdx++) {
				for (int z = 0, zIdx = 0; z <= size.z; z += 16, zIdx++) {
					// Unity reports a destroyed object as null here. The break only leaves the z
					// loop, so each remaining x and y step reaches this check again.
					if (previewGo != null) {
						GameObject sectionGo = new();
						sectionGo.transform.parent = previewGo.transform;
						sectionGo.name = string.Format("Chunk[{0},{1}]", xIdx, zIdx);

						MeshFilter[][] mf = new MeshFilter[MeshDescription.meshes.Length][];
						MeshRenderer[][] mr = new MeshRenderer[MeshDescription.meshes.Length][];
						MeshCollider[][] mc = new MeshCollider[MeshDescription.meshes.Length][];
						GameObject[] goMesh = new GameObject[MeshDescription.meshes.Length];
						GameObject blockEntities = new("_BlockEntities");
						GameObject meshesGo = new("Meshes");
						blockEntities.transform.parent = sectionGo.transform;
						meshesGo.transform.parent = sectionGo.transform;
						for (int i = 0; i < MeshDescription.meshes.Length; i++) {
							goMesh[i] = new GameObject(MeshDescription.meshes[i].Name);
							goMesh[i].transform.parent = meshesGo.transform;

							VoxelMesh.CreateMeshFilter(i, 0, goMesh[i], MeshDescription.meshes[i].Tag, false, out mf[i], out mr[i], out mc[i]);
						}


						// Indexes 0 to 5 are later used with mf and mr, so MeshDescription.meshes
						// needs at least six entries.
						VoxelMesh[] chunkMeshes = new VoxelMesh[6];
						for (int i = 0; i < chunkMeshes.Length; i++) {
							if (i == MeshDescription.MESH_TERRAIN) {
								chunkMeshes[i] = new VoxelMeshTerrain(i, 500) {
									IsPreviewVoxelMesh = true
								};
							} else {
								chunkMeshes[i] = new VoxelMesh(i, 1024, VoxelMesh.CreateFlags.Default);
							}
						}

						MeshGeneratorPrefab meshGenerator = new(this);
						Vector3i min = new(x, y, z);
						Vector3i max = new(x + 16, y + kChunkHeight, z + 16);

						// When both terrain and block shapes are off, no generator runs and the
						// meshes are copied empty.
						if (_genTerrain & _genBlockShapes) {
							meshGenerator.GenerateMeshOffset(min, max, chunkMeshes);

						} else if (!_genTerrain & _genBlockShapes) {
							meshGenerator.GenerateMeshNoTerrain(min, max, chunkMeshes);
							
						} else if (_genTerrain && !_genBlockShapes) {
							meshGenerator.GenerateMeshTerrainOnly(min, max, chunkMeshes);
						}

						for (int i = 0; i < chunkMeshes.Length; i++) {
							chunkMeshes[i].CopyToMesh(mf[i], mr[i], 0);
						}

						if (_genBlockModels) {
							// The upper bounds of these loops stop reads past the prefab size in
							// the sections that overhang it.
							for (int i = y; i < y + kChunkHeight && i < size.y; i++) {
								for (int j = x; j < x + 16 && j < size.x; j++) {
									for (int k = z; k < z + 16 && k < size.z; k++) {
										Vector3i pos = new(j, i, k);
										BlockValue blockValue = GetBlock(j, i, k);
										if (!blockValue.ischild) {
											Block block = blockValue.Block;
											if (block.shape is BlockShapeModelEntity entity) {
												Quaternion rotation = entity.GetRotation(blockValue);
												Vector3 rotatedOffset = entity.GetRotatedOffset(block, rotation);
												// The 0.5 shift centres the model on the block in x
												// and z.
												rotatedOffset.x += 0.5f;
												rotatedOffset.z += 0.5f;
												rotatedOffset.y += 0.0f;
												Vector3 blockPos = pos.ToVector3() + rotatedOffset;
												// If the pool returns null for the model name, the
												// block is skipped.
												GameObject model = GameObjectPool.Instance.GetObjectForType(entity.modelName);
												if (model != null) {
													Transform modelTransform = model.transform;
													modelTransform.parent = blockEntities.transform;
													modelTransform.localScale = Vector3.one;
													modelTransform.localPosition = blockPos;
													modelTransform.localRotation = rotation;

												}
											}
										}
									}
								}
							}
						}
					} else {
						break;
					}

					yield return null;
				}
			}
		}

		if (previewGo != null) {
			// Each component is multiplied by the root's own local scale.
			previewGo.transform.localPosition = new Vector3(_position.x * previewGo.transform.localScale.x, _position.y * previewGo.transform.localScale.y, _position.z * previewGo.transform.localScale.z);
		}
		// The stopwatch reports milliseconds, so dividing by 1000 gives seconds.
		Log.Out($"Prefab preview generation took {sw.ElapsedMilliseconds / 1000f} seconds.");
	}
}
