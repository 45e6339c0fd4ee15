/*
 * Map entry for the desert dragon dungeon: its localized name and description, the
 * DesertDragonDungeon it opens, its map position, its button layer names and the flag bits it
 * sets.
 */
using UnityEngine;

public class DesertDragonDungeon_Building: DungeonBuildingBase
{
	public DesertDragonDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_DesertDragon_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_DesertDragon_Desc");
		this.dungeon = new DesertDragonDungeon();
		this.mapPos = new Vector2(8f, 14.5f);
		this.layerButtonName = "smCursedOasis";
		this.layerButtonName_large = "CursedOasis";
		this.flagsOn.SetFlag(6, true);
		this.flagsOff_large.SetFlag(6, true);
		this.flagsOn_large.SetFlag(7, true);
		this.silverFlags.SetFlag(10, true);
		this.goldFlags.SetFlag(11, true);
		return;
	}
}
