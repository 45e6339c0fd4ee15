/*
 * A map building that names a test dungeon and points it at a NamtarDungeon.
 */
using UnityEngine;

public class TestDungeon_Building : DungeonBuildingBase
{
    public TestDungeon_Building()
        : base()
    {
        name = "Test for potions";
        description = "Don't mind me, I'm just a test dungeon. La lala lala.";
        dungeon = new NamtarDungeon();
        mapPos = new Vector2(1, 3.5f);
    }
}
