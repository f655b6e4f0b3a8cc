/*
 * Runs CreatePreviewGO's coroutine to its end and flattens the preview into strings: its local
 * position first, then one line per section with its mesh vertices and models. The tests compare
 * these lines with all flags on, with each flag off, and under several height limits.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PreviewTests {
	// The preview's position, then a line a section.
	static List<string> Preview(Prefab _prefab, bool _terrain = true, bool _shapes = true, bool _models = true, int _heightLimit = 0) {
		GameObject root = new();
		IEnumerator<object> coroutine = _prefab.CreatePreviewGO(null, "Preview", root.transform, _terrain, _shapes, _models, new(1, 0, 1), _heightLimit);
		while (coroutine.MoveNext()) { }
		Transform preview = root.transform.Find("Preview");
		List<string> lines = [Point(preview.localPosition)];
		foreach (Transform section in preview) {
			string line = section.gameObject.name;
			int i = 0;
			// i counts every child of Meshes, empty ones too, so each vertex is tagged with its
			// mesh's position there.
			foreach (Transform mesh in section.Find("Meshes")) {
				foreach (Vector3 vertex in mesh.gameObject.GetComponent<MeshFilter>().mesh.vertices) {
					line += $" {i}:{Point(vertex)}";
				}
				i++;
			}
			foreach (Transform model in section.Find("_BlockEntities")) {
				line += $" {model.gameObject.name}:{Point(model.localPosition)}";
			}
			lines.Add(line);
		}
		return lines;
	}

	static string Point(Vector3 _point) => $"{_point.x},{_point.y},{_point.z}";

	static Prefab Blocks() {
		Prefab prefab = new(new(17, 9, 2)) { yOffset = -3 };
		prefab.SetBlock(3, 0, 1, new(3, 0, false));
		prefab.SetBlock(15, 0, 0, new(1, 0, false));
		prefab.SetBlock(16, 0, 0, new(2, 0, false));
		// A rotated model block in the top layer plus its child cell, where only the parent is
		// expected to yield the table model.
		prefab.SetBlock(5, 8, 1, new(4, 1, false));
		prefab.SetBlock(5, 8, 0, new(4, 1, true));
		return prefab;
	}

	[Fact]
	public void BuildsEachSectionsMeshesAndModels() {
		// Sections come in two layers of two columns, and the x=16 block lands in Chunk[1,0].
		Assert.Equal(["1,0,1", "Chunk[0,0] 2:3,0,1 5:15,0,0", "Chunk[1,0] 0:16,0,0", "Chunk[0,0] table:5.5,8,1", "Chunk[1,0]"], Preview(Blocks()));
	}

	[Fact]
	public void EachFlagLeftFalseLeavesItsMeshesEmpty() {
		// Dropping terrain leaves only the mesh 2 vertex, dropping shapes leaves only the mesh 5
		// vertex, and dropping models empties the upper Chunk[0,0].
		Assert.Equal(["Chunk[0,0] 2:3,0,1", "Chunk[0,0] 5:15,0,0", "Chunk[0,0]"], [Preview(Blocks(), _terrain: false)[1], Preview(Blocks(), _shapes: false)[1], Preview(Blocks(), _models: false)[3]]);
	}

	[Fact]
	public void HeightLimitCutsSectionsCountsFromYOffsetAndIsClamped() {
		// A limit of 5 keeps only the lower layer, giving 3 lines, while -6 and 100 keep both
		// layers, giving 5 lines.
		Assert.Equal([3, 5, 5], new[] { 5, -6, 100 }.Select(_limit => Preview(Blocks(), _heightLimit: _limit).Count));
	}
}
