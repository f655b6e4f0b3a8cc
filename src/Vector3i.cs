/*
 * Integer grid position that converts to a Vector3 with the same coordinates.
 */
using UnityEngine;

public record struct Vector3i(int x, int y, int z) {
	public Vector3 ToVector3() => new(x, y, z);
}
