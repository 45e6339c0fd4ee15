using UnityEngine;

public class SteelHallDungeon_Building : DungeonBuildingBase
{
	/// <summary>
	/// SteelHall is set in both flagsOn and flagsOff_large. The lvl1, med and large flags go to the
	/// large, silver and gold sets.
	/// </summary>
	public SteelHallDungeon_Building()
	{
		name = TextManager.getTextManager().GetText("Dungeon_SteelHall_Name");
		description = TextManager.getTextManager().GetText("Dungeon_SteelHall_Desc");
		dungeon = new SteelHallDungeon();
		mapPos = new Vector2(17.5f, 8f);
		layerButtonName = "smHallsofSteel";
		layerButtonName_large = "HallsofSteel";
        flagsOn.SetFlag((int)DungeonFlagEnum.SteelHall, true);
		flagsOff_large.SetFlag((int)DungeonFlagEnum.SteelHall, true);
		flagsOn_large.SetFlag((int)DungeonFlagEnum.SteelHall_lvl1, true);
		silverFlags.SetFlag((int)DungeonFlagEnum.SteelHall_med, true);
		goldFlags.SetFlag((int)DungeonFlagEnum.SteelHall_large, true);
    }
}
