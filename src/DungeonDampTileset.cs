/// <summary>
/// Tile rules for the damp dungeon: laid out as DungeonTileset, on its own 8x8 tile sheet.
/// </summary>
public class DungeonDampTileset : DungeonTileset
{
	public DungeonDampTileset()
	{
		texturePath = "textures/Tilesets/dungeonDampTileset";
	}
}
