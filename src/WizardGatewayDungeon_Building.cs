/*
 * Describes the map building for the desert gateway dungeon: its localized name and description,
 * the dungeon it opens, its map position, its layer button names and the numbered flags set for
 * its normal, large, silver and gold states.
 */
using UnityEngine;

public class WizardGatewayDungeon_Building : DungeonBuildingBase
{
    public WizardGatewayDungeon_Building()
    {
        name = TextManager.getTextManager().GetText("Dungeon_WizardGate_Name");
        description = TextManager.getTextManager().GetText("Dungeon_WizardGate_Desc");

        dungeon = new WizardGatewayDungeon();

        mapPos = new Vector2((float)11.5, (float)13.5);
        layerButtonName = "smNorthrnDesert";
        layerButtonName_large = "NorthernDesert";

        flagsOn.SetFlag(48, true);
        flagsOff_large.SetFlag(48, true);
        flagsOn_large.SetFlag(49, true);

        silverFlags.SetFlag(52, true);
        goldFlags.SetFlag(53, true);
    }
}
