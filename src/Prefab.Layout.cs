public partial class Prefab {
	public Vector3i size;
	public int yOffset;
	/// <summary>
	/// Indexed as [x, y, z], and cells never set hold the default BlockValue of type 0, rotation 0.
	/// </summary>
	BlockValue[,,] blocks;

	public Prefab(Vector3i _size) {
		size = _size;
		blocks = new BlockValue[_size.x, _size.y, _size.z];
	}

	/// <summary>
	/// Throws IndexOutOfRangeException outside 0 to size minus 1 on any axis.
	/// </summary>
	public BlockValue GetBlock(int _x, int _y, int _z) => blocks[_x, _y, _z];

	public void SetBlock(int _x, int _y, int _z, BlockValue _blockValue) => blocks[_x, _y, _z] = _blockValue;
}
