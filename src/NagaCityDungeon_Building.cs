/*
 * Describes the naga city entry on the dungeon map: its localized name and description, the
 * NagaCityDungeon it builds, its map position and button names, and the values set in its flag,
 * silverFlags and goldFlags sets.
 */
using UnityEngine;

public class NagaCityDungeon_Building : DungeonBuildingBase
{
    public NagaCityDungeon_Building() : base()
    {
        name = TextManager.getTextManager().GetText("Dungeon_NagaCity_Name");
        description = TextManager.getTextManager().GetText("Dungeon_NagaCity_Desc");

        dungeon = new NagaCityDungeon();

        mapPos = new Vector2(14, 3);
        layerButtonName = "smNagaCity";
        layerButtonName_large = "NagaCity";
        flagsOn.SetFlag(139, true);
        flagsOff_large.SetFlag(139, true);
        flagsOn_large.SetFlag(140, true);

        silverFlags.SetFlag(143, true);
        goldFlags.SetFlag(144, true);
    }
}
