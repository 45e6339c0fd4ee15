/*
 * Defines the kingdom-map building that holds StartingDungeon03, with a localized name and
 * description, a map position, a button layer and layer flags 14 to 16 switched on. Demolish
 * queues an event that sets flag 31 on the parent panel's layer set, then a layer update, and then
 * runs the base demolition.
 */
using UnityEngine;

public class StartingDungeon03_Building:DungeonBuildingBase
{
    public StartingDungeon03_Building()
    : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        this.name = TextManager.getTextManager().GetText("Dungeon_Start3_Name");
        this.description = TextManager.getTextManager().GetText("Dungeon_Start3_Desc");
        this.dungeon = new StartingDungeon03();
        this.mapPos = new Vector2(13, 8);
        this.layerButtonName = "DungeonC";
        this.toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
        this.flagsOn.SetFlag(14, true);
        this.flagsOn.SetFlag(15, true);
        this.flagsOn.SetFlag(16, true);

    }

    public override void Demolish()
    {
        FlagsBase tempFlags = new FlagsBase();
        tempFlags.SetFlag(31, true);

        EventManager.AddEvent(new LayerFlagSetEvent(this.parentPanel.LayerSet, new FlagsBase(tempFlags), true));
        EventManager.AddEvent(new LayerSetUpdateEvent(this.parentPanel.LayerSet));

        base.Demolish();
    }
}
