/// <summary>
/// Map entry for the slime pit dungeon: it loads a localised name and description, wraps a new
/// SlimePitDungeon, and sets its map position and button names. It also sets numbered flags in its
/// on, large and medal flag sets.
/// </summary>
public class SlimePitDungeon_Building : DungeonBuildingBase
{
    public SlimePitDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_SlimePit_Name");
        description = TextManager.getTextManager().GetText("Dungeon_SlimePit_Desc");
        dungeon = new SlimePitDungeon();

        mapPos = new UnityEngine.Vector2(8.2f, 3f);
        layerButtonName = "smSlimePit";
        layerButtonName_large = "SlimePit";

        flagsOn.SetFlag(157, true);
        flagsOff_large.SetFlag(157, true);
        flagsOn_large.SetFlag(158, true);

        silverFlags.SetFlag(161, true);
        goldFlags.SetFlag(162, true);
    }
}
