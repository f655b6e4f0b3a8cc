// A plain stand-in for the game's mesher: a vertex a block, no faces.
using System.Collections.Generic;
using UnityEngine;

public class VoxelMesh {
	public enum CreateFlags { Default }

	public List<Vector3> vertices;

	/// <summary>
	/// The list starts empty; _initialSize only sets its starting capacity.
	/// </summary>
	public VoxelMesh(int _meshIndex, int _initialSize, CreateFlags _flags) => vertices = new(_initialSize);

	/// <summary>
	/// Copies the vertex list into a new array for the mesh of the filter at _index.
	/// </summary>
	public void CopyToMesh(MeshFilter[] _mf, MeshRenderer[] _mr, int _index) => _mf[_index].mesh.vertices = [.. vertices];

	/// <summary>
	/// Each array holds one component, so only index 0 suits CopyToMesh; the collider array comes
	/// back null.
	/// </summary>
	public static void CreateMeshFilter(int _meshIndex, int _layer, GameObject _go, string _tag, bool _allowLod, out MeshFilter[] _mf, out MeshRenderer[] _mr, out MeshCollider[] _mc) {
		_mf = [_go.AddComponent<MeshFilter>()];
		_mr = [_go.AddComponent<MeshRenderer>()];
		_mc = null;
	}
}
