/*
 * Map building for the cult dungeon. It sets the building's texts, map position and layer button
 * names, plus the numbered flags for its normal, large, silver and gold states.
 */
using UnityEngine;

public class CultDungeon_Building : DungeonBuildingBase
{
	public CultDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Cult_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Cult_Desc");

		dungeon = new CultDungeon();

		mapPos = new Vector2(17.5f, 12f);

		layerButtonName = "smCreeplightRuins";
		layerButtonName_large = "CreeplightRuins";

		flagsOn.SetFlag(90, true);
		flagsOff_large.SetFlag(90, true);
		flagsOn_large.SetFlag(91, true);

		silverFlags.SetFlag(94, true);

		goldFlags.SetFlag(95, true);
	}
}
