/*
 * Kingdom-map building for StartingDungeon01 at map position (8, 9) with flags 14 to 16 set. When
 * it is demolished, it queues an event that sets layer flag 25, then a layer update, and then runs
 * the base demolish.
 */
using UnityEngine;

public class StartingDungeon01_Building : DungeonBuildingBase
{
    public StartingDungeon01_Building() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        name = TextManager.getTextManager().GetText("Dungeon_Start1_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Start1_Desc");
        dungeon = new StartingDungeon01();
        mapPos = new Vector2(8, 9);
        layerButtonName = "DungeonA";
        toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
        flagsOn.SetFlag(14, true);
        flagsOn.SetFlag(15, true);
        flagsOn.SetFlag(16, true);
    }

    public override void Demolish()
    {
        FlagsBase temp = new FlagsBase();
        temp.SetFlag(25, true);
        // The flag-set event is queued before the update event so that the update comes after the
        // flag change.
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(temp), true));
        EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));
        base.Demolish();
    }
}
