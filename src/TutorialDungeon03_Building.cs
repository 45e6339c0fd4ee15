/*
 * Kingdom building for the third tutorial dungeon. The constructor sets its texts, a
 * TutorialDungeon03 and its map position, and unlike TutorialDungeon02_Building it sets no layer
 * flags or click events. Demolish switches map layers 14 and 15 on and 16 off, refreshes the layer
 * set, and then runs the base demolish.
 */
using UnityEngine;

public class TutorialDungeon03_Building : DungeonBuildingBase
{

    public TutorialDungeon03_Building()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        name = TextManager.getTextManager().GetText("Dungeon_Tut3_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Tut3_Desc");
        dungeon = new TutorialDungeon03();
        mapPos = new Vector2(8.5f, 9.5f);
        layerButtonName = "Tutorial3";

        toggleButtonGroup = KingdomManager.kingdom.BuildingGroup;
    }

    public override void Demolish()
    {
        // Turn on the next map layers
        FlagsBase theorySet = new FlagsBase();
        theorySet.SetFlag(14, true);
        theorySet.SetFlag(15, true);
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(theorySet), true));

        // Turn off the map layer for this building
        theorySet.ClearFlags();
        theorySet.SetFlag(16, true);
        EventManager.AddEvent(new LayerFlagSetEvent(parentPanel.LayerSet, new FlagsBase(theorySet), false));

        EventManager.AddEvent(new LayerSetUpdateEvent(parentPanel.LayerSet));

        base.Demolish();
    }
}
