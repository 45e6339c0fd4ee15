using UnityEngine;

/// <summary>
/// Map entry for the vicious vampire crypt with localized text, its dungeon and a map position, but
/// no layer button names or map flags.
/// </summary>
public class ViciousVampireDungeon_Building : DungeonBuildingBase
{
    public ViciousVampireDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_ViciousVampireCrypt_Name");
        description = TextManager.getTextManager().GetText("Dungeon_ViciousVampireCrypt_Desc");

        dungeon = new ViciousVampireCryptDungeon();

        mapPos = new Vector2(16.2f, 6f);
    }
}
