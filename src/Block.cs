using UnityEngine;

public class Block {
	public BlockShape shape;
	public int meshIndex;
	public Vector3 modelOffset;

	// By type: air, terrain, stone, glass, a table two blocks long.
	public static Block[] list = [
		new(),
		new() { shape = new BlockShape(), meshIndex = MeshDescription.MESH_TERRAIN },
		new() { shape = new BlockShape() },
		new() { shape = new BlockShape(), meshIndex = 2 },
		new() { shape = new BlockShapeModelEntity { modelName = "table" }, modelOffset = new(0.5f, 0, 0) }
	];
}
