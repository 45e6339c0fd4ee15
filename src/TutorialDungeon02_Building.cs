/*
 * Kingdom-map building that launches the second tutorial dungeon. Its constructor names it,
 * attaches a TutorialDungeon02 and switches on map layer flag 2. Clicking its button queues the
 * dungeon selection, a fixed Human race and Fighter class, and then play. Demolish switches flag 2
 * off again before the base demolish runs.
 */
using UnityEngine;

public class TutorialDungeon02_Building : DungeonBuildingBase
{

    public TutorialDungeon02_Building()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        name = TextManager.getTextManager().GetText("Dungeon_Tut2_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Tut2_Desc");
        dungeon = new TutorialDungeon02();
        mapPos = new Vector2(10, 10);
        layerButtonName = "firstTut";

        toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;

        // Turn on the map layer for this building
        FlagsBase theorySet = new FlagsBase();
        theorySet.SetFlag(2, true);
        // The LayerSetUpdateEvent is queued after the flag event so that the layer set is
        // refreshed with flag 2 on.
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(theorySet), true));

        EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));
    }

    protected override void SetupButtons()
    {
        base.SetupButtons();

        // If the base leaves buildingButton null, no click events or glow are added.
        if (buildingButton != null)
        {
            // Added in click order: select this dungeon with an empty string and false, pick the
            // race, pick the class, then start play.
            buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[] { Dungeon, string.Empty, false } );
            buildingButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), new object[] { typeof(RaceHuman), "Human" } );
            buildingButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), new object[] { typeof(ClassTutorialFighter), "Fighter" } );
            buildingButton.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent), new object[] { } );
            buildingButton.SetGlow(true);
        }
    }

    public override void Demolish()
    {
        // Turn off the map layer for this building
        FlagsBase theorySet = new FlagsBase();
        // Same flag 2 as in the constructor, this time passed with false and followed by a
        // refresh.
        theorySet.SetFlag(2, true);
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(theorySet), false));

        EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));

        base.Demolish();
    }
}
