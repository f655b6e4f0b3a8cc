/// <summary>
/// Names the six mesh layers by array index, where index 5, Terrain, equals MESH_TERRAIN, and each
/// entry gets the tag T_Mesh.
/// </summary>
public record MeshDescription(string Name) {
	public string Tag = "T_Mesh";
	public const int MESH_TERRAIN = 5;

	public static MeshDescription[] meshes = [
		new("Opaque"),
		new("Water"),
		new("Transparent"),
		new("Models"),
		new("Decals"),
		new("Terrain")
	];
}
