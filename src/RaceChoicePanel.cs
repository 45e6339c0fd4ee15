/*
 * Shows one race toggle button per kingdom building that has race types, using that building's
 * first race, but only while the kingdom is in RaceClassChoice and RaceClassSelectionCollated is
 * true. SetState builds the buttons once per stay in that state, lays them left to right inside a
 * container, registers each in the kingdom's RaceGroup and attaches a restriction check plus a
 * RaceChoiceEvent. On each call it also toggles on the button that matches InfoCarrier's current
 * RaceChoice. Any other state hides the panel and destroys the buttons, so the next entry rebuilds
 * them from the current buildings. PopulatePanel has to run first because it creates the buttons
 * list and the label.
 */
using UnityEngine;
using System.Collections.Generic;

public class RaceChoicePanel : InfoPanelBase
{
    /// <summary>
    /// An empty list means the buttons are not built yet; it is cleared whenever the panel leaves
    /// the choice state.
    /// </summary>
    private List<PrepOverlayToggleButton> buttons;
    private TextMeshBase label;
    private DDGameObject container;
    
    public static new RaceChoicePanel CreateNew()
    {
        GameObject _standardControls = new GameObject();
        RaceChoicePanel container = (RaceChoicePanel)_standardControls.AddComponent(typeof(RaceChoicePanel));
        container.PopulatePanel();
        container.RefreshPanel();
        container.name = "RaceChoicePanel";
        return container;
    }

    public List<PrepOverlayToggleButton> Buttons
    {
        get { return buttons; }
    }

    public void SetState(KingdomState _currentState)
    {
        if (_currentState == KingdomState.RaceClassChoice && KingdomManager.kingdom.RaceClassSelectionCollated)
        {
            Visible = true;
            // The container is made once and kept across state changes, even though the buttons in
            // it are destroyed.
            if (container == null)
            {
                container = DDGameObject.CreateNew(1f, 1f);
                AddChild(container);
            }
            container.transform.localPosition = new Vector3(0f, 0f, 0f);

            // Buttons are built only on the first call after a clear; later calls only re-apply
            // the toggle state.
            if (buttons.Count == 0)
            {
                container.Width = 1f;
                container.Height = 1f;

                foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
                {
                    if(building.RaceTypes.Count > 0)
                    {
                        // A throwaway race is built with false just to read its description, type
                        // and sprite; race constructors such as RaceDwarf also replace sprite
                        // sheet 4096 as they run.
                        PlayerRace fakeRace = (PlayerRace)InstanceBuilder.Build(building.RaceTypes[0], new object[] { false });
                        PrepOverlayToggleButton button = PrepOverlayToggleButton.CreateNew(PrepType.Race);
                        button.ToolTip = fakeRace.Description;
                        button.raceClassType = fakeRace.GetType();
                        button.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(fakeRace.SpriteNum, 1f, 1f);
                        button.Visible = true;
                        container.AddChild(button);
                        if (buttons.Count == 0)
                        {
                            // The first button sits at 0.5, 0.5, and each later one sits 0.5 right
                            // of the previous one's right edge; buttons 1 wide land at x 0.5, 2.0
                            // and 3.5.
                            button.transform.localPosition = new Vector3(0.5f, 0.5f, -0.5f);
                        }
                        else
                        {
                            button.transform.localPosition = new Vector3(buttons[buttons.Count - 1].transform.localPosition.x + buttons[buttons.Count - 1].Width + 0.5f, 0.5f, -0.5f);
                        }
                        // The container grows to the right edge of the last button plus a 0.5
                        // margin, so three buttons 1 wide make it 5.0 wide.
                        if (button.transform.localPosition.x + button.Width + 0.5f > container.Width)
                        {
                            container.Width = button.transform.localPosition.x + button.Width + 0.5f;
                        }
                        if (button.transform.localPosition.y + button.Height + 0.5f > container.Height)
                        {
                            container.Height = button.transform.localPosition.y + button.Height + 0.5f;
                        }
                        buttons.Add(button);
                        KingdomManager.kingdom.RaceGroup.AddButton(button);

                        //add event to test whether button is legit
                        button.AddEvent(MouseEventType.mouseRelease, typeof(CheckRaceClassRestrictionEvent));
                        button.AddEvent(MouseEventType.mouseRelease, typeof(RaceChoiceEvent), building.RaceTypes[0], fakeRace.Name);

                        // A button is disabled only when an active quest has a non-empty raceList
                        // that lacks this race type.
                        if (InfoCarrier.GetInfoCarrier().ActiveQuest != null && InfoCarrier.GetInfoCarrier().ActiveQuest.raceList.Count > 0 && !InfoCarrier.GetInfoCarrier().ActiveQuest.raceList.Contains(button.raceClassType))
                        {
                            button.ButtonEnabled = false;
                        }
                    }
                }
            }
            // Only the matching button is toggled on here; the others are not toggled off.
            foreach(PrepOverlayToggleButton button in buttons)
            {
                if (button.raceClassType == InfoCarrier.GetInfoCarrier().RaceChoice)
                {
                    button.ToggledOn = true;
                    button.MouseOut();
                }
            }
            if (buttons.Count > 0)
            {
                // The label sits above the container by its own height, and the background is 18
                // wide and reaches 0.5 above the label.
                label.transform.localPosition = new Vector3(0.5f, container.transform.localPosition.y + container.Height + label.Height, -0.5f);
                SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), 18f, label.transform.localPosition.y + 0.5f);
                container.transform.localPosition = new Vector3((Width / 2f) - (container.Width / 2f), 0f, 0f);
                
                SpriteBase _backGround = backGround as SpriteBase;
                if(_backGround != null)
                {
                    // The background is drawn at half opacity.
                    _backGround.SetColor(new Color(1f,1f,1f,0.5f));
                }
            }
        }
        else
        {
            Visible = false;
            // Destroying and clearing here is what makes the next visible state rebuild the
            // buttons.
            foreach(PrepOverlayToggleButton button in buttons)
            {
                button.Destroy();
            }
            buttons.Clear();
        }
    }

    protected override void PopulatePanel()
    {
        buttons = new List<PrepOverlayToggleButton>();

        label = TextMeshBase.CreateNew("fonts/Arial 32");
        AddChild(label);
        label.Text = "Choose a Race:";
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
    }
}
