using UnityEngine;
using GalmeNo;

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

        // The small map button depends on MAP_DOUBLE_DOOM, and the large view swaps to the filled
        // variant via MAP_DOUBLE_DOOM_FILLED.
        flagsOn.SetFlag((int)GameStartFlag.MAP_DOUBLE_DOOM, true);

        flagsOff_large.SetFlag((int)GameStartFlag.MAP_DOUBLE_DOOM, true);

        flagsOn_large.SetFlag((int)GameStartFlag.MAP_DOUBLE_DOOM_FILLED, true);
        // Silver and gold flags record medal completion of this dungeon.
        silverFlags.SetFlag((int)GameStartFlag.DUNGEON_DOUBLE_DOOM_SILVER, true);
        goldFlags.SetFlag((int)GameStartFlag.DUNGEON_DOUBLE_DOOM_GOLD, true);
    }
}
