/*
 * Describes the Demon Library's map entry: its localized name and description, the
 * DemonLibraryDungeon it opens, its map position, its button layer names and the flag bits it
 * sets.
 */
using UnityEngine;

public class DemonLibraryDungeon_Building: DungeonBuildingBase
{
	public DemonLibraryDungeon_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_DemonLibrary_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_DemonLibrary_Desc");
		this.dungeon = new DemonLibraryDungeon();
		this.mapPos = new Vector2(10.2f, 16f);
		this.layerButtonName = "smDemonicLibrary";
		this.layerButtonName_large = "DemonicLibrary";
		this.flagsOn.SetFlag(0, true);
		this.flagsOff_large.SetFlag(0, true);
		this.flagsOn_large.SetFlag(1, true);
		this.silverFlags.SetFlag(4, true);
		this.goldFlags.SetFlag(5, true);
		return;
	}
}
