/// <summary>
/// A map building for the rock garden dungeon that holds its localized name and text, its map
/// position, its layer button names and its display flags. The dungeon instance is created once,
/// along with the building.
/// </summary>
public class RockGardenDungeon_Building : DungeonBuildingBase
{
	public RockGardenDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_RockGarden_Name");
		description = TextManager.getTextManager().GetText("Dungeon_RockGarden_Desc");
		dungeon = new RockGardenDungeon();
		mapPos = new UnityEngine.Vector2(10.2f, 14.0f);
		layerButtonName = "smRockGarden";
		
		layerButtonName_large = "RockGarden";
		flagsOn.SetFlag(12, true);
		flagsOff_large.SetFlag(12, true);
		flagsOn_large.SetFlag(13, true);
		
		silverFlags.SetFlag(16, true);
		goldFlags.SetFlag(17, true);		
	}
}
