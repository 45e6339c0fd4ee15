/*
 * The map building for the berserker camp. It names the entry, creates its BerserkerCampDungeon
 * and places it on the map. It also sets flag indices for its small and large layer buttons and
 * its silver and gold states.
 */
using UnityEngine;

public class BerserkerDungeon_Building : DungeonBuildingBase
{
    public BerserkerDungeon_Building() : base()
    {
        name = TextManager.getTextManager().GetText("Dungeon_BerserkerCamp_Name");
        description = TextManager.getTextManager().GetText("Dungeon_BerserkerCamp_Desc");
        dungeon = new BerserkerCampDungeon();
        mapPos = new Vector2(16.6f, 14);
        layerButtonName = "smBerserkerCamp";
        layerButtonName_large = "BerserkerCamp";

        flagsOn.SetFlag(84, true);
        flagsOff_large.SetFlag(84, true);
        flagsOn_large.SetFlag(85, true);

        silverFlags.SetFlag(88, true);
        goldFlags.SetFlag(89, true);
    }
}
