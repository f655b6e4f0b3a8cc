/// <summary>
/// Empty base class for block shapes, with no state or behavior.
/// </summary>
public class BlockShape { }
