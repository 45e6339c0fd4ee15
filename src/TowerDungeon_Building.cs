/*
 * Defines the tower dungeon's map entry: its localized name and description, the TowerDungeon01 it
 * launches, its map position and button names, and the map-layer flags it sets for the normal,
 * large, silver and gold display states.
 */
using UnityEngine;

public class TowerDungeon_Building : DungeonBuildingBase {
    public TowerDungeon_Building() {
        name = TextManager.getTextManager().GetText("Dungeon_Tower_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Tower_Desc");
        dungeon = new TowerDungeon01();
        mapPos = new Vector2(15.2f, 16f);
        layerButtonName = "smGaanTelet";
        layerButtonName_large = "GaanTelet";

        flagsOn.SetFlag((int)MapLayerSet_LayerFlags.GaanTelet0, true);
        flagsOff_large.SetFlag((int)MapLayerSet_LayerFlags.GaanTelet0, true);
        flagsOn_large.SetFlag((int)MapLayerSet_LayerFlags.GaanTelet1, true);
        silverFlags.SetFlag((int)MapLayerSet_LayerFlags.GaanTeletB0, true);
        goldFlags.SetFlag((int)MapLayerSet_LayerFlags.GaanTeletB1, true);
    }
}
