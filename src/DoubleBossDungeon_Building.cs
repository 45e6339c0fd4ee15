using UnityEngine;

/// <summary>
/// Map entry for the double boss dungeon, holding its name, map position, buttons and progress
/// flags.
/// </summary>
public class DoubleBossDungeon_Building : DungeonBuildingBase
{
    public DoubleBossDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_DoubleBoss_Name");
        description = TextManager.getTextManager().GetText("Dungeon_DoubleBoss_Desc");

        dungeon = new DoubleBossDungeon();
        mapPos = new Vector2(14.5f, 10.25f);
        layerButtonName = "smDoubleDoom";
        layerButtonName_large = "DoubleDoom";

        // The small map button depends on DoubleDoom0, and the large view swaps to the filled
        // variant via DoubleDoom1.
        flagsOn.SetFlag((int)MapLayerSet_LayerFlags.DoubleDoom0, true);

        flagsOff_large.SetFlag((int)MapLayerSet_LayerFlags.DoubleDoom0, true);

        flagsOn_large.SetFlag((int)MapLayerSet_LayerFlags.DoubleDoom1, true);
        // Silver and gold flags record medal completion of this dungeon.
        silverFlags.SetFlag((int)MapLayerSet_LayerFlags.DoubleDoomB0, true);
        goldFlags.SetFlag((int)MapLayerSet_LayerFlags.DoubleDoomB1, true);
    }
}
