/*
 * Defines a map entry that shares the tower's name but has a taunt description and a single tease
 * layer flag; it still launches a TowerDungeon01.
 */
using UnityEngine;

public class TowerDungeon_Building_Taunt : DungeonBuildingBase {
    public TowerDungeon_Building_Taunt() {
        name = TextManager.getTextManager().GetText("Dungeon_Tower_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Tower_Taunt_Desc");
        dungeon = new TowerDungeon01();
        mapPos = new Vector2(15.2f, 16f);
        layerButtonName = "GTTease";

        flagsOn.SetFlag((int)MapLayerSet_LayerFlags.GaanTeletTease0, true);
    }
}
