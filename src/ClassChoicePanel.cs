/*
 * Builds the class-selection panel shown while the kingdom is in its race and class choice state.
 * CreateNew attaches the component and calls PopulatePanel, which creates the lists and label, so
 * that must happen before SetState. On entering the choice state, SetState builds one container
 * per building that offers classes and fills it with a toggle button per class. It disables
 * classes an active quest rules out, arranges the containers in a two-column grid, sizes the
 * backdrop and restores the chosen toggle. Leaving the state destroys every button and container,
 * so the next entry rebuilds them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Ionic.Zlib;

public class ClassChoicePanel : InfoPanelBase
{
    /// <summary>
    /// Every class button created, across all containers. An empty list is what tells SetState to
    /// rebuild.
    /// </summary>
    List<PrepOverlayToggleButton> buttons;
    TextMeshBase label;
    /// <summary>
    /// Keyed by building name, each entry holds the container that groups that building's buttons.
    /// </summary>
    Dictionary<string, DDGameObject> containerList;
    /// <summary>
    /// Holds building names with a two-digit sort prefix, which Substring(2) strips again during
    /// layout.
    /// </summary>
    List<string> sortingList;

    public ClassChoicePanel() : base()
    {
    }

    public List<PrepOverlayToggleButton> Buttons
    {
        get { return buttons; }
    }

    // ----------------------------------------------------------

    public static new ClassChoicePanel CreateNew()
    {
        GameObject newSprite = new GameObject();
        ClassChoicePanel newClassChoicePanel = (ClassChoicePanel)newSprite.AddComponent(typeof(ClassChoicePanel));

        newClassChoicePanel.PopulatePanel();
        newClassChoicePanel.RefreshPanel();
        newClassChoicePanel.name = "ClassChoicePanel";

        return newClassChoicePanel;
    }

    public void SetState(KingdomState _currentState)
    {
        // Both conditions must hold, or the else branch tears everything down.
        if (_currentState == KingdomState.RaceClassChoice && KingdomManager.kingdom.RaceClassSelectionCollated)
        {
            PlayerRace _race;

            if (InfoCarrier.GetInfoCarrier().RaceChoice != null &&
                !KingdomManager.kingdom.RestrictedRaceClassList.Contains(InfoCarrier.GetInfoCarrier().RaceChoice))
                _race = (PlayerRace)InfoCarrier.GetInfoCarrier().RaceChoice.GetConstructor(new Type[] { typeof(bool) }).Invoke(new System.Object[] { false });
            else
                _race = new RaceHuman(false);

            Visible = true;

            // Buttons are built once per visit. Later calls that find buttons present only redo
            // the layout and toggles.
            if (buttons.Count == 0)
            {
                sortingList.Clear();
                Type dungeonToCheck = null;

                // With an active quest, only the first viable dungeon is used to vet classes. If
                // none is found, dungeonToCheck stays null and the quest's own class list is used
                // instead.
                if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
                {
                    List<Type> typeList = KingdomManager.questManager.GetViableDungeons(
                        InfoCarrier.GetInfoCarrier().ActiveQuest);
                    if (typeList.Count > 0)
                    {
                        dungeonToCheck = typeList[0];
                    }
                }

                foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
                {
                    int count = 0;
                    if (building.ClassTypes.Count > 0)
                    {
                        DDGameObject container;
                        // The prefix fixes group order: names containing "Adventurers" come first,
                        // then "Thief", "Wizards", "Church" and "Explorer", then anything else.
                        // For example, "ThiefGuild" becomes "02ThiefGuild".
                        string sortLabel = building.Name;
                        if (sortLabel.Contains("Adventurers"))
                            sortLabel = "01" + sortLabel;
                        else if (sortLabel.Contains("Thief"))
                            sortLabel = "02" + sortLabel;
                        else if (sortLabel.Contains("Wizards"))
                            sortLabel = "03" + sortLabel;
                        else if (sortLabel.Contains("Church"))
                            sortLabel = "04" + sortLabel;
                        else if (sortLabel.Contains("Explorer"))
                            sortLabel = "05" + sortLabel;
                        else
                            sortLabel = "06" + sortLabel;
                        sortingList.Add(sortLabel);

                        // A name already in the dictionary reuses its container, with its size
                        // reset to 1 by 1 so it regrows from the buttons added now.
                        if (!containerList.ContainsKey(building.Name))
                        {
                            container = DDGameObject.CreateNew(1, 1);
                            AddChild(container);
                            containerList.Add(building.Name, container);
                        }
                        else
                        {
                            container = containerList[building.Name];
                            container.Width = 1;
                            container.Height = 1;
                        }

                        foreach (Type type in building.ClassTypes)
                        {
                            PlayerClass _class = (PlayerClass)InstanceBuilder.Build(type);
                            PrepOverlayToggleButton newButton = PrepOverlayToggleButton.CreateNew(PrepType.Class);
                            newButton.ToolTip = "!#a#!" + _class.Name + "\n\n!#w#!" + _class.Description;
                            newButton.raceClassType = _class.GetType();
                            newButton.Visible = true;

                            container.AddChild(newButton);
                            // Buttons sit in one row. With 2-unit-wide buttons, the first is at x
                            // 0.5 and the second at 3.0.
                            newButton.transform.localPosition = new Vector3(0.5f + count * (newButton.Width + 0.5f), 0.5f, -0.5f);
                            count++;

                            // The container grows to the last button's right edge plus a 0.5
                            // margin, so two such buttons make it 5.5 wide. Its height becomes 0.5
                            // plus the button height.
                            if (newButton.transform.localPosition.x + newButton.Width + 0.5f > container.Width)
                                container.Width = newButton.transform.localPosition.x + newButton.Width + 0.5f;
                            if (newButton.transform.localPosition.y + newButton.Height > container.Height)
                                container.Height = newButton.transform.localPosition.y + newButton.Height;

                            buttons.Add(newButton);
                            KingdomManager.kingdom.ClassGroup.AddButton(newButton);
                            // The restriction check event is registered ahead of the choice event
                            // on the same mouse release.
                            newButton.AddEvent(MouseEventType.mouseRelease, typeof(CheckRaceClassRestrictionEvent), new object[0]);
                            newButton.AddEvent(MouseEventType.mouseRelease, typeof(ClassChoiceEvent), new object[] { type, _class.Name });

                            if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
                            {
                                if (dungeonToCheck != null)
                                {
                                    List<Type> classes = KingdomManager.questManager.GetViableClasses(
                                        InfoCarrier.GetInfoCarrier().ActiveQuest, dungeonToCheck);

                                    // An empty allowed-class list means no restriction. A button
                                    // is disabled only when the list has entries and lacks this
                                    // class.
                                    if (classes.Count > 0 && !classes.Contains(newButton.raceClassType))
                                        newButton.ButtonEnabled = false;
                                }
                                else
                                {
                                    if (InfoCarrier.GetInfoCarrier().ActiveQuest.classList.Count > 0 &&
                                        !InfoCarrier.GetInfoCarrier().ActiveQuest.classList.Contains(newButton.raceClassType))
                                        newButton.ButtonEnabled = false;
                                }
                            }
                        }
                    }
                }
            }

            int col = 0;
            int row = 0;
            // x is the column width: one 18-wide column for a single container, or 9-wide columns
            // otherwise.
            float x = 18;
            float maxY;
            if (containerList.Count > 1)
                x = 9;

            sortingList.Sort();
            foreach (string sortLabel in sortingList)
            {
                if (containerList.ContainsKey(sortLabel.Substring(2)))
                {
                    // Each container is centred in its column; with two columns the centres are
                    // 4.5 and 13.5. A 5.5-wide container in column 1 therefore starts at 10.75.
                    // Rows step downward by that container's own height.
                    containerList[sortLabel.Substring(2)].transform.localPosition =
                        new Vector3((col * x) + (x / 2) - containerList[sortLabel.Substring(2)].Width / 2,
                        row * -containerList[sortLabel.Substring(2)].Height, 0);
                    col++;
                    if (col >= 2)
                    {
                        row++;
                        col = 0;
                    }
                }
            }

            // maxY ends as the lowest container y. The next loop shifts every container up by that
            // amount, so the lowest one sits at 0.
            maxY = 0;
            foreach (DDGameObject container in containerList.Values)
            {
                if (container.transform.localPosition.y < maxY)
                    maxY = container.transform.localPosition.y;
            }
            foreach (DDGameObject container in containerList.Values)
            {
                container.transform.localPosition = new Vector3(
                    container.transform.localPosition.x, container.transform.localPosition.y - maxY, container.transform.localPosition.z);
            }

            foreach (PrepOverlayToggleButton button in buttons)
            {
                // A fresh class instance is built only to read its sprite number for the icon.
                PlayerClass _class = (PlayerClass)InstanceBuilder.Build(button.raceClassType);

                button.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(_class.SpriteNumber, 1, 1);
                button.ToggledOn = false;
                // Only the button matching the class already chosen ends up toggled on.
                if (button.raceClassType == InfoCarrier.GetInfoCarrier().ClassChoice)
                    button.ToggledOn = true;
                button.MouseOut();
            }

            if (buttons.Count > 0)
            {
                // The label sits its own height plus 2.5 above the top of the shifted containers,
                // and the backdrop height reaches just past it.
                label.transform.localPosition = new Vector3(0.5f, -maxY + label.Height + 2.5f, -0.5f);
                SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), 18, label.transform.localPosition.y + 0.5f);

                SpriteBase _back = backGround as SpriteBase;
                if (_back != null)
                {
                    _back.SetColor(new Color(1, 1, 1, 0.5f));
                }
            }
        }
        else
        {
            Visible = false;
            foreach (PrepOverlayToggleButton button in buttons)
            {
                button.Destroy();
            }
            foreach (DDGameObject container in containerList.Values)
            {
                container.Destroy();
            }
            // Clearing both collections lets the next entry into the choice state rebuild from
            // scratch.
            containerList.Clear();
            buttons.Clear();
        }
    }

    protected override void PopulatePanel()
    {
        buttons = new List<PrepOverlayToggleButton>();
        containerList = new Dictionary<string, DDGameObject>();
        sortingList = new List<string>();
        label = TextMeshBase.CreateNew("fonts/Arial 32");
        AddChild(label);
        label.Text = "Choose a Class:";
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
    }
}
