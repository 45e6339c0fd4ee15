/// <summary>
/// Map building that opens a new HalflingDungeon, with localized texts, a map position and small
/// and large layer button names. Flag 54 is turned on for the small layer and off for the large
/// one, flag 55 is on for the large one, and flags 58 and 59 are the silver and gold flags.
/// </summary>
public class HalflingDungeon_Building : DungeonBuildingBase
{
    public HalflingDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_Halfling_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Halfling_Desc");
        dungeon = new HalflingDungeon();
        mapPos = new UnityEngine.Vector2(13f, 10.5f);
        layerButtonName = "smDenofDanger";
        layerButtonName_large = "DenofDanger";
        flagsOn.SetFlag(54, true);
        flagsOff_large.SetFlag(54, true);
        flagsOn_large.SetFlag(55, true);
        silverFlags.SetFlag(58, true);
        goldFlags.SetFlag(59, true);
    }

}
