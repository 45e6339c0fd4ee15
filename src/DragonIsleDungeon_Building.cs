/*
 * Describes the Dragon Isle entry on the world map. It sets a localised name and description, a
 * new DragonIsleDungeon, the map position and the small and large layer button names. It also sets
 * which map layer flags are on in the small and large flag sets and in the silver and gold flag
 * sets.
 */
using UnityEngine;

public class DragonIsleDungeon_Building : DungeonBuildingBase
{
    public DragonIsleDungeon_Building() : base()
    {
        name = TextManager.getTextManager().GetText("Dungeon_DragonIsle_Name");
        description = TextManager.getTextManager().GetText("Dungeon_DragonIsle_Desc");
        dungeon = new DragonIsleDungeon();
        mapPos = new Vector2(1.5f, 12.1f);
        
        layerButtonName = "smDragonIsles";
        layerButtonName_large = "DragonIsles";
        
        flagsOn.SetFlag((int)MapLayerSet_LayerFlags.DragonIsles0, true);
        flagsOff_large.SetFlag((int)MapLayerSet_LayerFlags.DragonIsles0, true);
        flagsOn_large.SetFlag((int)MapLayerSet_LayerFlags.DragonIsles1, true);
        silverFlags.SetFlag((int)MapLayerSet_LayerFlags.DragonIslesB0, true);
        goldFlags.SetFlag((int)MapLayerSet_LayerFlags.DragonIslesB1, true);
    }
}
