/*
 * Defines the map entry for the easy berserker dungeon: a localized name and description, a new
 * EasyBerserkerDungeon, and its position on the map.
 */
using UnityEngine;

public class EasyBerserkerDungeon_Building : DungeonBuildingBase
{
    public EasyBerserkerDungeon_Building()
    {
        name            = TextManager.getTextManager().GetText("Dungeon_EasyBerserker_Name");
        description     = TextManager.getTextManager().GetText("Dungeon_EasyBerserker_Desc");
        dungeon         = new EasyBerserkerDungeon();
        mapPos          = new Vector2(13.3f, 8.0f);
    }
}
