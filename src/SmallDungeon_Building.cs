/// <summary>
/// Map entry for SmallDungeon with a localised name and description and a fixed map position.
/// </summary>
public class SmallDungeon_Building : DungeonBuildingBase
{
    public SmallDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_Small_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Small_Desc");
        dungeon = new SmallDungeon();

        mapPos = new UnityEngine.Vector2(10, 6.5f);
    }
}
