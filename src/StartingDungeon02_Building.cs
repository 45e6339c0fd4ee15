/*
 * Kingdom-map building for StartingDungeon02 at map position (13, 11), with its quest indicator
 * shifted 1.5 units down and flags 14 to 16 set. When it is demolished, it queues an event that
 * sets layer flag 28, then a layer update, and then runs the base demolish.
 */
using UnityEngine;

public class StartingDungeon02_Building : DungeonBuildingBase
{
    public StartingDungeon02_Building() : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        name = TextManager.getTextManager().GetText("Dungeon_Start2_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Start2_Desc");
        dungeon = new StartingDungeon02();
        mapPos = new Vector2(13, 11);
        questIndicatorOffset = new Vector2(0, -1.5f);
        layerButtonName = "DungeonB";
        toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
        flagsOn.SetFlag(14, true);
        flagsOn.SetFlag(15, true);
        flagsOn.SetFlag(16, true);
    }

    public override void Demolish()
    {
        FlagsBase temp = new FlagsBase();
        temp.SetFlag(28, true);
        // The flag event comes before the layer update so that the update follows the flag-28
        // change.
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(temp), true));
        EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));
        base.Demolish();
    }
}
