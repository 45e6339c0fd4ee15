using UnityEngine;

/// <summary>
/// Map entry for the vicious steel hall. It holds the localized name and description, the dungeon
/// it launches, its map position, the small and large layer button names, and the flags for the
/// normal, large, silver and gold map layers.
/// </summary>
public class ViciousSteelHallDungeon_Building : DungeonBuildingBase
{
    public ViciousSteelHallDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_ViciousSteelHall_Name");
        description = TextManager.getTextManager().GetText("Dungeon_ViciousSteelHall_Desc");

        dungeon = new ViciousSteelHallDungeon();

        mapPos = new Vector2(16.2f, 8f);
        layerButtonName = "smVicHallsofSteel";
        layerButtonName_large = "VicHallsofSteel";

        flagsOn.SetFlag((int)MapLayerSet_LayerFlags.VicHallsOfSteel0, true);
        // The small layer flag is switched off in the large view, which shows VicHallsOfSteel1
        // instead.
        flagsOff_large.SetFlag((int)MapLayerSet_LayerFlags.VicHallsOfSteel0, true);
        flagsOn_large.SetFlag((int)MapLayerSet_LayerFlags.VicHallsOfSteel1, true);

        silverFlags.SetFlag((int)MapLayerSet_LayerFlags.VicHallsOfSteelB0, true);
        goldFlags.SetFlag((int)MapLayerSet_LayerFlags.VicHallsOfSteelB1, true);
    }
}
