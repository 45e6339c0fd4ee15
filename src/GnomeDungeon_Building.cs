/*
 * Map building that owns a new GnomeDungeon, places its button on the map, and sets numbered flags
 * for its normal, large, silver and gold states.
 */
using UnityEngine;
using System.Xml.Serialization;

public class GnomeDungeon_Building : DungeonBuildingBase
{
    public GnomeDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_Gnome_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Gnome_Desc");
        // Each building instance gets its own GnomeDungeon.
        dungeon = new GnomeDungeon();

        mapPos = new Vector2(8.0f, 10.5f);
        layerButtonName = "smVentureCave";
        layerButtonName_large = "VentureCave";

        flagsOn.SetFlag(127, true);
        flagsOff_large.SetFlag(127, true);
        flagsOn_large.SetFlag(128, true);

        silverFlags.SetFlag(131, true);
        goldFlags.SetFlag(132, true);
    }
}
