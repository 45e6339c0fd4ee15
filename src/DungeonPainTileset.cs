/// <summary>
/// Tile rules for the pain dungeon: laid out as DungeonTileset, on its own 8x8 tile sheet.
/// </summary>
public class DungeonPainTileset : DungeonTileset
{
	public DungeonPainTileset()
	{
		texturePath = "textures/Tilesets/dungeonPainTileset";
	}
}
