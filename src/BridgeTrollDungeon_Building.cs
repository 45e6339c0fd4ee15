/*
 * Presents the bridge troll dungeon on the map with a localised name and description, a new
 * BridgeTrollDungeon, a map position, button layers, and numbered flags for its normal, large,
 * silver and gold states.
 */
using UnityEngine;
public class BridgeTrollDungeon_Building : DungeonBuildingBase
{
	public BridgeTrollDungeon_Building() : base()
	{
		name = TextManager.getTextManager().GetText("Dungeon_BridgeTroll_Name");
		description = TextManager.getTextManager().GetText("Dungeon_BridgeTroll_Desc");
		dungeon = new BridgeTrollDungeon();
		mapPos = new Vector2(2.5f, 7.5f);
		layerButtonName = "smHavendaleBridge";
		layerButtonName_large = "HavendaleBridge";
		flagsOn.SetFlag(72, true);
		flagsOff_large.SetFlag(72, true);
		flagsOn_large.SetFlag(73, true);
		silverFlags.SetFlag(76, true);
		goldFlags.SetFlag(77, true);
	}
}
