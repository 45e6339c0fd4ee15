/*
 * Map entry for the vicious tower. It holds the localized name and description, a
 * ViciousTowerDungeon01 instance, the map position, the layer button names, and the flags for the
 * normal, large, silver and gold map layers.
 */
using UnityEngine;

public class ViciousTowerDungeon_Building : DungeonBuildingBase
{
    public ViciousTowerDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_ViciousTower_Name");
        description = TextManager.getTextManager().GetText("Dungeon_ViciousTower_Desc");

        dungeon = new ViciousTowerDungeon01();

        mapPos = new Vector2(16.7f, 17f);
        layerButtonName = "smVicGaanTelet";
        layerButtonName_large = "VicGaanTelet";

        flagsOn.SetFlag((int)MapLayerSet_LayerFlags.VicGaanTelet0, true);
        // The small layer flag is turned off in the large view, where VicGaanTelet1 is shown
        // instead.
        flagsOff_large.SetFlag((int)MapLayerSet_LayerFlags.VicGaanTelet0, true);
        flagsOn_large.SetFlag((int)MapLayerSet_LayerFlags.VicGaanTelet1, true);

        silverFlags.SetFlag((int)MapLayerSet_LayerFlags.VicGaanTeletB0, true);
        goldFlags.SetFlag((int)MapLayerSet_LayerFlags.VicGaanTeletB1, true);
    }

}
