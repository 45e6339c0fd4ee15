/*
 * Describes the map building for the priest gateway dungeon. It sets a localised name and
 * description, a new PriestGatewayDungeon, the map position (16, 10) and two layer button names.
 * It also sets flag numbers in the on, large-off, large-on, silver and gold flag sets.
 */
using UnityEngine;

public class PriestGatewayDungeon_Building : DungeonBuildingBase
{
    public PriestGatewayDungeon_Building() : base()
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_PriestGate_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_PriestGate_Desc");
        this.dungeon = new PriestGatewayDungeon();
        this.mapPos = new Vector2(16f, 10f);
        this.layerButtonName = "smEastrnTundra";
        this.layerButtonName_large = "EastrnTundra";
        this.flagsOn.SetFlag(96, true);
        this.flagsOff_large.SetFlag(96, true);
        this.flagsOn_large.SetFlag(97, true);
        this.silverFlags.SetFlag(100, true);
        this.goldFlags.SetFlag(101, true);

    }
}
