/*
 * A map building for RevenantDungeon. It sets localized text, map position, layer button names and
 * several numbered display flags across the normal, large, silver and gold sets.
 */
using System;
using UnityEngine;

[Serializable]
public class RevenantDungeon_Building : DungeonBuildingBase
{
	public RevenantDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Revenant_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Revenant_Desc");
		dungeon = new RevenantDungeon();
		mapPos = new Vector2(9.2f, 4.2f);
		layerButtonName = "smHexxRuins";
		layerButtonName_large = "HexxRuins";
		flagsOn.SetFlag(133, true);
		flagsOff_large.SetFlag(133, true);
		flagsOn_large.SetFlag(134, true);
		silverFlags.SetFlag(137, true);
		goldFlags.SetFlag(138, true);
	}
}
