/*
 * Map building entry that pairs the easy monk dungeon texts with a new EasyMonkDungeon at map
 * position (13.3, 8.0).
 */
using UnityEngine;

public class EasyMonkDungeon_Building : DungeonBuildingBase {
	public EasyMonkDungeon_Building() {
		name = TextManager.getTextManager().GetText("Dungeon_EasyMonk_Name");
		description = TextManager.getTextManager().GetText("Dungeon_EasyMonk_Desc");
		dungeon = new EasyMonkDungeon();
		mapPos = new Vector2( 13.3f, 8.0f );
	}
}
