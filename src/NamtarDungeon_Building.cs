/*
 * Map building for the Namtar dungeon. It has a name and description from the text table, a new
 * NamtarDungeon, a map position, layer button names and numbered flags on its flag sets.
 */
using UnityEngine;

public class NamtarDungeon_Building : DungeonBuildingBase
{
  public NamtarDungeon_Building()
    : base()
  {
    name = TextManager.getTextManager().GetText("Dungeon_Namtar_Name");
    description = TextManager.getTextManager().GetText("Dungeon_Namtar_Desc");
    dungeon = new NamtarDungeon();
    mapPos = new Vector2(17.1f, 4.5f);

    layerButtonName = "smNamtarsLair";
    layerButtonName_large = "NamtarsLair";

    flagsOn.SetFlag(102, true);
    flagsOff_large.SetFlag(102, true);
    flagsOn_large.SetFlag(103, true);
    silverFlags.SetFlag(106, true);
    goldFlags.SetFlag(107, true);
  }
}
