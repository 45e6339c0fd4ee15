/*
 * Map entry for the minotaur labyrinth. It holds its texts, map position and layer button names,
 * owns the dungeon it launches, and sets numbered flags for the small, large, silver and gold
 * states.
 */
using UnityEngine;

public class MinotaurDungeon_Building : DungeonBuildingBase
{
	public MinotaurDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_Minotaur_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Minotaur_Desc");

		dungeon = new MinotaurDungeon();

		mapPos = new Vector2(3.5f, 11.2f);
		layerButtonName = "smLabyrinth";
		layerButtonName_large = "Labyrinth";

		flagsOn.SetFlag(60,true);

		flagsOff_large.SetFlag(60, true);
		flagsOn_large.SetFlag(61, true);

		silverFlags.SetFlag(64, true);
		goldFlags.SetFlag(65, true);
	}
}
