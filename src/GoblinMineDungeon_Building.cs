/// <summary>
/// Map building at (11.2, 4) that offers a MineDungeon under the goblin mine name and description.
/// </summary>
public class GoblinMineDungeon_Building : DungeonBuildingBase
{
    public GoblinMineDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_GoblinMine_Name");
        description = TextManager.getTextManager().GetText("Dungeon_GoblinMine_Desc");
        dungeon = new MineDungeon();
        mapPos = new UnityEngine.Vector2(11.2f, 4F);
    }
}
