/// <summary>
/// Holds a block's type, rotation and child flag, and Block looks the type up in Block.list.
/// </summary>
public record struct BlockValue(int type, int rotation, bool ischild) {
	public Block Block => Block.list[type];
}
