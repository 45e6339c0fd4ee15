/*
 * Builds and refreshes the main map panel. CreateNew adds the component to a new GameObject, then
 * runs PopulatePanel and RefreshPanel in that order. PopulatePanel loads the map layer set, wires
 * the Kingdom button, sets up the Random button and queues flag and update events for the layer
 * set. It also adds a label button that hides dungeon info. RefreshPanel rebinds and enables the
 * random-run button based on quest progress, and toggles on the button of the dungeon currently
 * held by InfoCarrier.
 */
using UnityEngine;

public class MainMapPanel : LayerPanelBase
{
    public GhostButton labelButton;
    public TextMeshBase profileName;
    public InfoPanelBase profileBacking;
    public ButtonBase randomRunButton;
    public ButtonBase standardDungeonButton;
    public LayerToggleButton goToKingdomButton;
    public SaveData currentData;

    public MainMapPanel()
    {
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // Set after the base setup, so this value replaces whatever the base assigned.
        RemoveOn = RemoveOnEnum.Never;
    }

    public static MainMapPanel CreateNew()
    {
        GameObject gameObject = new GameObject();
        MainMapPanel panel = (MainMapPanel)gameObject.AddComponent(typeof(MainMapPanel));
        // PopulatePanel must run first, because RefreshPanel uses randomRunButton, which is only
        // assigned there.
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        ClearBackground();
        base.transform.position = new Vector3(0f, 0f, 0f);
        float globalWidth = 1.1333333f;
        float globalHeight = 1.1333333f;
       

        SpriteBase trees = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21511, globalWidth, globalHeight);
        SpriteBase cave = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21505, globalWidth, globalHeight);

        System.Collections.Generic.List<Vector3> uvSetHexagon = new System.Collections.Generic.List<Vector3>();

        uvSetHexagon.Add(new Vector3(0.61100160f, 0.07898192f, 0f));
        uvSetHexagon.Add(new Vector3(0.1479475f, 0.2957307f, 0f));
        uvSetHexagon.Add(new Vector3(0.05927747f, 0.61100160f, 0f));
        uvSetHexagon.Add(new Vector3(0.27602630f, 0.89671590f, 0f));
        uvSetHexagon.Add(new Vector3(0.5617406f, 0.9755337f, 0f));
        uvSetHexagon.Add(new Vector3(0.9459770f, 0.8671592f, 0f));
        uvSetHexagon.Add(new Vector3(1.1233170f, 0.5715927f, 0f));
        uvSetHexagon.Add(new Vector3(0.9952381f, 0.2366174f, 0f));
        Mesh hexagonClockwise = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(uvSetHexagon);

        

        // The Kingdom and Random buttons below are looked up by name in this layer set, so the set
        // must be created and attached first.
        layerSet = LayerSet.CreateNew("Layersets/MapLayerSet");
        AddChild(layerSet);
        layerSet.transform.localPosition = new Vector3(0f, 0f, 0f);

        goToKingdomButton = layerSet.GetButton("Kingdom");
        goToKingdomButton.name = "LayerButton_Kingdom";
        goToKingdomButton.ToolTip = textManager.GetText("Kingdom_map_tile");
        goToKingdomButton.ToolTipHorizontalDock = ToolTipHDock.LeftIn;
        goToKingdomButton.ToolTipVerticalDock = ToolTipVDock.Bottom;
        // A mouse release on the Kingdom button queues three event types: show kingdom, clear
        // setup, and set state with KingdomState.Building as its argument.
        goToKingdomButton.AddEvent(MouseEventType.mouseRelease, typeof(UIShowKingdomEvent));
        goToKingdomButton.AddEvent(MouseEventType.mouseRelease, typeof(ClearSetupEvent));
        goToKingdomButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[] { KingdomState.Building });

        randomRunButton = layerSet.GetButton("Random");
        randomRunButton.name = "LayerButton_Random";
        randomRunButton.ToolTip = textManager.GetText("Setup_RandomRun");

        FlagsBase flags1 = new FlagsBase();
        flags1.SetFlag(118, true);
        flags1.SetFlag(113, true);
        // The flag-set event for this layer set is queued before the update event for the same
        // set.
        EventManager.AddEvent(new LayerFlagSetEvent(layerSet, flags1, true));
        EventManager.AddEvent(new LayerSetUpdateEvent(layerSet));

        labelButton = GhostButton.CreateNew(20, 20);
        AddChild(labelButton);
        // The label button sits at z 1 and hides dungeon info when released.
        labelButton.transform.localPosition = new Vector3(0f, 0f, 1f);
        labelButton.AddEvent(MouseEventType.mouseRelease, typeof(HideDungeonInfoEvent));
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // Clearing first means each refresh replaces the click binding rather than adding another
        // one.
        randomRunButton.ClearAllEvents();
        randomRunButton.AddEvent(MouseEventType.mouseClick, typeof(RandomRunEvent));

        // The button starts disabled and is only enabled when a quest manager exists and
        // CityExpansionQuest is among its completed quests. The null check comes first, so a
        // missing manager just leaves the button off.
        randomRunButton.ButtonEnabled = false;
        if (KingdomManager.questManager != null && KingdomManager.questManager.CompleteQuests.Contains(typeof(CityExpansionQuest)))
        {
            randomRunButton.ButtonEnabled = true;
        }

        if (InfoCarrier.GetInfoCarrier().Dungeon != null)
        {
            // Every dungeon button is toggled off before the loop turns on only those whose
            // dungeon type matches InfoCarrier's dungeon and which have a button.
            KingdomManager.kingdom.DungeonGroup.ToggleAllOff();
            foreach (DungeonBuildingBase dungeon in KingdomManager.kingdom.Dungeons)
            {
                if (dungeon.DungeonType == InfoCarrier.GetInfoCarrier().Dungeon && dungeon.BuildingButton != null)
                {
                    dungeon.BuildingButton.ToggledOn = true;
                    dungeon.BuildingButton.MouseOut();
                }
            }
        }
    }
}
