/*
 * The map building for the Druid dungeon, holding its text-managed name and description, a new
 * DruidDungeon and its map position.
 */
using UnityEngine;

public class DruidDungeon_Building : DungeonBuildingBase {

	public DruidDungeon_Building() : base() {
		name = TextManager.getTextManager().GetText("Dungeon_Druid_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Druid_Desc");

		dungeon = new DruidDungeon();
		
		mapPos = new Vector2(2.2f, 8.8f);
	}
}
