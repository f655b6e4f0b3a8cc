/*
 * Model-entity shape: it turns 90 degrees about y per rotation step and applies that turn to the
 * block's model offset.
 */
using UnityEngine;

public class BlockShapeModelEntity : BlockShape {
	public string modelName;

	public Quaternion GetRotation(BlockValue _blockValue) => Quaternion.Euler(0, 90 * _blockValue.rotation, 0);

	public Vector3 GetRotatedOffset(Block _block, Quaternion _rotation) => _rotation * _block.modelOffset;
}
