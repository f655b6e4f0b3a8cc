/*
 * Reads a prefab's size, y offset and blocks from standard input and builds its preview under a
 * Root object, taking the terrain, shapes and models flags and the height limit from the
 * arguments. It then prints the object tree with each object's name, local position and vertex
 * count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

int[] header = Numbers(Console.ReadLine());
Prefab prefab = new(new(header[0], header[1], header[2])) { yOffset = header[3] };
// Each line up to the end of input is x y z type rotation child, and only a child value of 1 sets
// the child flag.
for (string line; (line = Console.ReadLine()) != null;) {
	int[] block = Numbers(line);
	prefab.SetBlock(block[0], block[1], block[2], new(block[3], block[4], block[5] == 1));
}
GameObject root = new("Root");
IEnumerator<object> coroutine = prefab.CreatePreviewGO(null, "Preview", root.transform, bool.Parse(args[0]), bool.Parse(args[1]), bool.Parse(args[2]), new(1, 0, 1), int.Parse(args[3]));
while (coroutine.MoveNext()) { }
Print(root.transform, "");

int[] Numbers(string _line) => Array.ConvertAll(_line.Split(' '), int.Parse);

void Print(Transform _transform, string _indent) {
	foreach (Transform child in _transform) {
		Console.WriteLine($"{_indent}{child.gameObject.name} {child.localPosition} {child.gameObject.GetComponent<MeshFilter>()?.mesh.vertices.Length}");
		Print(child, _indent + "  ");
	}
}
