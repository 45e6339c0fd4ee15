/*
 * Shows one toggle button for each race-to-class pair in every building's RaceClassTypes, with the
 * same visibility rules, one-time build and left-to-right layout as the race panel. Each button
 * represents the class, is added to both the kingdom's RaceGroup and ClassGroup, and on release
 * sends a restriction check, a RaceChoiceEvent for the pair's race and a ClassChoiceEvent for its
 * class. While a quest is active, buttons whose class the quest does not allow are disabled, and
 * so is every ClassGoatMan pairing. Each call turns off all toggles and then turns on the one
 * matching InfoCarrier's ClassChoice; if no building has pairs, the panel stays hidden even in the
 * choice state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class RaceClassChoicePanel : InfoPanelBase
{
    private List<PrepOverlayToggleButton> buttons;
    private TextMeshBase label;
    private DDGameObject container;

    public static new RaceClassChoicePanel CreateNew()
    {
        GameObject _standardControls = new GameObject();
        RaceClassChoicePanel container = (RaceClassChoicePanel)_standardControls.AddComponent(typeof(RaceClassChoicePanel));
        container.PopulatePanel();
        container.RefreshPanel();
        container.name = "ClassChoicePanel";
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
            if (container == null)
            {
                container = DDGameObject.CreateNew(1f, 1f);
                AddChild(container);
            }
            container.transform.localPosition = new Vector3(0f, 0f, 0f);

            // Buttons are built only while the list is empty, which is the first call after a
            // clear.
            if (buttons.Count == 0)
            {//first time we've made buttons
                container.Width = 1f;
                container.Height = 1f;

                foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
                {
                    if(building.RaceClassTypes.Count > 0)
                    {
                        // Each race key yields one button, and its class is the dictionary value
                        // for that key, so a building gives at most one class per race.
                        foreach (Type raceType in building.RaceClassTypes.Keys)
                        {
                            // The race is built with false and the class with no arguments, only
                            // to read names, description, sprite number and type.
                            PlayerRace fakeRace = (PlayerRace)InstanceBuilder.Build(raceType, new object[] { false });
                            PlayerClass fakePlayerClass = (PlayerClass)InstanceBuilder.Build(building.RaceClassTypes[raceType]);
                            // Class buttons use PrepType.Race, the same as the buttons on the race
                            // panel.
                            PrepOverlayToggleButton button = PrepOverlayToggleButton.CreateNew(PrepType.Race);
                            // The tooltip is the fixed marker string, the class name, a blank line
                            // and the class description.
                            button.ToolTip = "!#a#!" + fakePlayerClass.Name + "\n\n" + fakePlayerClass.Description;
                            // raceClassType holds the class type, which is why it is compared
                            // against the class lists and ClassChoice below.
                            button.raceClassType = fakePlayerClass.GetType();
                            button.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(fakePlayerClass.SpriteNumber, 1f, 1f);
                            button.Visible = true;
                            container.AddChild(button);
                            if (buttons.Count == 0)
                            {
                                button.transform.localPosition = new Vector3(0.5f, 0.5f, -0.5f);
                            }
                            else
                            {
                                button.transform.localPosition = new Vector3(buttons[buttons.Count - 1].transform.localPosition.x + buttons[buttons.Count - 1].Width + 0.5f, 0.5f, -0.5f);
                            }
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
                            // Each button joins both groups, since one click picks a race and a
                            // class together.
                            KingdomManager.kingdom.ClassGroup.AddButton(button);

                            //add event to test whether button is legit
                            button.AddEvent(MouseEventType.mouseRelease, typeof(CheckRaceClassRestrictionEvent));
                            button.AddEvent(MouseEventType.mouseRelease, typeof(RaceChoiceEvent), raceType, fakeRace.Name);
                            // The race and class events carry the same pair, so the race in
                            // RaceChoiceEvent always matches the class in ClassChoiceEvent.
                            button.AddEvent(MouseEventType.mouseRelease, typeof(ClassChoiceEvent), building.RaceClassTypes[raceType], fakePlayerClass.Name);

                            //if there is an active quest around these parts and the player class is not on the list of OK types, disable the button
                            if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
                            {
                                //If we've got a dungeon, we should use it's list
                                if (InfoCarrier.GetInfoCarrier().Dungeon != null)
                                {
                                    // With a dungeon chosen, the allowed classes come from the
                                    // quest manager for that quest and dungeon; an empty result
                                    // disables nothing.
                                    List<Type> viableClasses = KingdomManager.questManager.GetViableClasses(InfoCarrier.GetInfoCarrier().ActiveQuest, InfoCarrier.GetInfoCarrier().Dungeon);
                                    if (viableClasses.Count > 0 && !viableClasses.Contains(button.raceClassType))
                                    {
                                        button.ButtonEnabled = false;
                                    }
                                }
                                else if (InfoCarrier.GetInfoCarrier().ActiveQuest.classList.Count > 0 && !InfoCarrier.GetInfoCarrier().ActiveQuest.classList.Contains(button.raceClassType))
                                {
                                    // Without a dungeon the quest's own classList is used, and an
                                    // empty list again disables nothing.
                                    button.ButtonEnabled = false;
                                }

                                // This runs whenever a quest is active, so a ClassGoatMan pairing
                                // is disabled even when the lists allow it.
                                if (building.RaceClassTypes[raceType] == typeof(ClassGoatMan))
                                {
                                    button.ButtonEnabled = false;
                                }

                            }
                        }
                    }
                }
            }
            // Every button is toggled off first, so switching the class choice leaves only the
            // current match on.
            foreach(PrepOverlayToggleButton button in buttons)
            {
                button.ToggledOn = false;
                if (button.raceClassType == InfoCarrier.GetInfoCarrier().ClassChoice)
                {
                    button.ToggledOn = true;
                }
                button.MouseOut();
            }
            if (buttons.Count > 0)
            {
                label.transform.localPosition = new Vector3(0.5f, container.transform.localPosition.y + container.Height + label.Height, -0.5f);
                SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), 18f, label.transform.localPosition.y + 0.5f);
                container.transform.localPosition = new Vector3((Width / 2f) - (container.Width / 2f), 0f, 0f);

                SpriteBase _backGround = backGround as SpriteBase;
                if (_backGround != null)
                {
                    _backGround.SetColor(new Color(1f, 1f, 1f, 0.5f));
                }
            }
            else
            {
                // With no race-class pairs at all, the panel stays hidden even in the choice
                // state.
                Visible = false;
            }
        }
        else
        {
            Visible = false;
            // Destroying and clearing makes the next choice state rebuild the buttons from the
            // current buildings.
            foreach (PrepOverlayToggleButton button in buttons)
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
        label.Text = "OR Choose a Monster Class:";
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
    }
}
