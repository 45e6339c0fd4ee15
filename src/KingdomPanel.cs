/*
 * Builds and refreshes the kingdom screen's overlay panel: a sort toggle for race and class choice
 * with its label, a 20 by 20 invisible GhostButton that reveals building labels while pressed, and
 * the kingdom layer set. CreateNew runs PopulatePanel once to create the children and register the
 * building and layer set handlers, then RefreshPanel, which can be rerun to match visibility to
 * KingdomManager.kingdom's CurrentState. KingdomManager.kingdom must therefore exist before
 * CreateNew is called.
 */
using UnityEngine;
using System.Collections.Generic;

public class KingdomPanel : LayerPanelBase
{
    public GhostButton labelButton;
    public TextMeshBase profileName;

    public TextMeshBase raceClassCollateLabel;

    public InfoPanelBase profileBacking;

    public ToggleButton raceClassColateButton;

    public KingdomPanel()
        : base()
    {
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public static KingdomPanel CreateNew()
    {
        GameObject g = new GameObject();
        KingdomPanel panel = (KingdomPanel)g.AddComponent(typeof(KingdomPanel));
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        EventManager.AddHandler(new BuildingHandler());

        ClearBackground();
        transform.localPosition = new Vector3(0, 0, 0);

        // The four points form a unit square shifted by about (0.267, 0.467); the same offsets are
        // subtracted from the button's position below, so its anchor lands at 18 - 0.267 = 17.733
        // and 19 - 0.467 = 18.533.
        float buttonOffsetX = 0.4f * 2.0f / 3.0f;
        float buttonOffsetY = 0.7f * 2.0f / 3.0f;
        List<Vector3> uvList = new List<Vector3>();
        uvList.Add(new Vector3((0.0f) + buttonOffsetX, (0.0f) + buttonOffsetY, 0.0f));
        uvList.Add(new Vector3((0.0f) + buttonOffsetX, (1.0f) + buttonOffsetY, 0.0f));
        uvList.Add(new Vector3((1.0f) + buttonOffsetX, (1.0f) + buttonOffsetY, 0.0f));
        uvList.Add(new Vector3((1.0f) + buttonOffsetX, (0.0f) + buttonOffsetY, 0.0f));
        Mesh mesh = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(uvList);

        raceClassColateButton = ToggleButton.CreateNew(1.3f * 32.0f / 24, 1.5f, mesh,
            68608, 68610, 68609, 68611, 68608);
        AddChild(raceClassColateButton);
        raceClassColateButton.transform.localPosition = new Vector3(18.0f - buttonOffsetX, 19.0f - buttonOffsetY, -1.0f);
        // Toggling sends SetRaceClassSortingEvent with true or false, and every release also
        // queues UIRefreshPanelEvent for this panel so RefreshPanel reruns after the change.
        raceClassColateButton.AddEvent(MouseEventToggles.toggledOn, typeof(SetRaceClassSortingEvent), new object[] { true });
        raceClassColateButton.AddEvent(MouseEventToggles.toggledOff, typeof(SetRaceClassSortingEvent), new object[] { false });
        raceClassColateButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), new object[] { this });
        raceClassColateButton.ToggledOn = true;
        raceClassColateButton.MouseOut();

        raceClassCollateLabel = TextMeshBase.CreateNew();
        AddChild(raceClassCollateLabel);
        raceClassCollateLabel.Text = "Sort";
        // The label's right edge sits 0.1 left of the button's x and it is raised by 29/30 plus
        // half its own height; Width and Height are read after Text is set, so they measure
        // "Sort".
        raceClassCollateLabel.transform.position = new Vector3(raceClassColateButton.transform.localPosition.x - 0.1f - raceClassCollateLabel.Width, raceClassColateButton.transform.localPosition.y + 29.0f / 30.0f + raceClassCollateLabel.Height / 2.0f, -1f);

        labelButton = GhostButton.CreateNew(20, 20);
        AddChild(labelButton);
        labelButton.transform.localPosition = new Vector3(0, 0, 1);
        // Labels appear on click and hide on release or when the pointer leaves, so they stay
        // visible only while the button is held; a release also hides the building panel and the
        // dungeon info.
        labelButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingLabelsEvent), new object[] { true });
        labelButton.AddEvent(MouseEventType.mouseRelease, typeof(UIShowBuildingLabelsEvent), new object[] { false });
        labelButton.AddEvent(MouseEventType.mouseRelease, typeof(UIHideBuildingPanelEvent), new object[] { });
        labelButton.AddEvent(MouseEventType.mouseRelease, typeof(HideDungeonInfoEvent), new object[] { });
        labelButton.AddEvent(MouseEventType.mouseOut, typeof(UIShowBuildingLabelsEvent), new object[] { false });
        labelButton.PlaySounds = false;

        layerSet = LayerSet.CreateNew("Layersets/kingdomLayerSet");

        AddChild(layerSet);
        layerSet.transform.localPosition = new Vector3(0, 0, 0);

        EventManager.AddHandler(new LayerSetHandler());
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        // Each refresh first hides or disables these controls and turns them back on only for the
        // matching state, so leaving a state clears its controls.
        raceClassColateButton.Visible = false;
        raceClassCollateLabel.Visible = false;

        labelButton.ButtonEnabled = false;
        if (KingdomManager.kingdom.CurrentState == KingdomState.Building)
        {
            labelButton.ButtonEnabled = true;
        }

        if (KingdomManager.kingdom.CurrentState == KingdomState.RaceClassChoice)
        {
            raceClassColateButton.Visible = true;
            raceClassCollateLabel.Visible = true;
        }

        // The toggle is set from the kingdom's stored flag rather than kept in its own state, so
        // the two agree after every refresh.
        raceClassColateButton.ToggledOn = KingdomManager.kingdom.RaceClassSelectionCollated;


        if (KingdomManager.demoMode && profileBacking == null)
        {
            // The first refresh in demo mode creates the name label and backing panel.
            profileName = TextMeshBase.CreateNew();
            profileName.Text = textManager.GetText("Kingdom_profile") + "Demo";
            // The backing is the text width plus 0.5 wide and the text height plus 0.5 tall, which
            // leaves a 0.25 margin around the name placed at x = 0.25 inside it.
            profileBacking = BackgroundPanel.CreateNew(0.5f + textManager.StringWidth(profileName.Text, profileName.Font), profileName.Height + 0.5f);
            AddChild(profileBacking);
            profileBacking.transform.localPosition = new Vector3(2.75f, 0.5f, -0.9f);
            profileBacking.AddChild(profileName);
            profileName.transform.localPosition = new Vector3(0.25f, profileName.Height + 0.25f, -1f);
            profileBacking.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), 0.5f + textManager.StringWidth(profileName.Text, profileName.Font), profileName.Height + 0.5f);
            // Re-centres the backing on x = 10, keeping the y and z set earlier; for a backing 5.5
            // wide, x becomes 10 - 2.75 = 7.25.
            profileBacking.transform.localPosition = new Vector3(10f - profileBacking.Width / 2f, profileBacking.transform.localPosition.y, profileBacking.transform.localPosition.z);
        }
        // The building group's buttons are refreshed on every panel refresh, whatever the state.
        KingdomManager.kingdom.BuildingGroup.RefreshAll();
    }
}
