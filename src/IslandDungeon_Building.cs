/*
 * Map entry for the island dungeon, with a localized name and description, at map position (6, 9).
 */
using UnityEngine;

public class IslandDungeon_Building : DungeonBuildingBase
{
	public IslandDungeon_Building() : base()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Island_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Island_Desc");

		dungeon = new IslandDungeon();

		mapPos = new Vector2(6, 9);
	}
}
