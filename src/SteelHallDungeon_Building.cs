/*
 * Describes the Steel Hall building on the world map: its localized name and description, the
 * dungeon it opens, its map position, its layer button names, and which map layer flags are on or
 * off for the normal, large, silver and gold states.
 */
using UnityEngine;

public class SteelHallDungeon_Building : DungeonBuildingBase
{
	public SteelHallDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_SteelHall_Name");
		description = TextManager.getTextManager().GetText("Dungeon_SteelHall_Desc");
		dungeon = new SteelHallDungeon();
		mapPos = new Vector2(17.5f, 8f);
		layerButtonName = "smHallsofSteel";
		layerButtonName_large = "HallsofSteel";
        flagsOn.SetFlag((int)MapLayerSet_LayerFlags.HallsOfSteel0, true);
		flagsOff_large.SetFlag((int)MapLayerSet_LayerFlags.HallsOfSteel0, true);
		flagsOn_large.SetFlag((int)MapLayerSet_LayerFlags.HallsOfSteel1, true);
		silverFlags.SetFlag((int)MapLayerSet_LayerFlags.HallsOfSteelB0, true);
		goldFlags.SetFlag((int)MapLayerSet_LayerFlags.HallsOfSteelB1, true);
    }
}
