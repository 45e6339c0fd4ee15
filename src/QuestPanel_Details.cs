/*
 * Builds a quest details panel from parent.Quest: an optional custom info row, the reward item,
 * the accolade badge, the quest's races and classes (or, for some victory quests, the classes
 * already won), and the dungeons it refers to. Each entry is an icon button with a name beside it
 * and a heading above. CreateNew attaches the component to a new GameObject, sets parent, then
 * runs PopulatePanel and RefreshPanel. PopulatePanel stacks each section upward from a running
 * height and sizes a paper background to reach the title. RefreshPanel, and Update once after the
 * panel has stopped moving, call NormalisePosition on every element that was created.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Every element is added to the panel with AddChild. The fields below keep references to them so
/// that RefreshPanel and Update can normalise them again later.
/// </summary>
public class QuestPanel_Details : QuestPanel_Base
{
    /// <summary>
    /// Each PopulatePanel run creates these three, so RefreshPanel and Update use them without null
    /// checks.
    /// </summary>
    protected TextMeshBase titleText;
    protected TextMeshBase descText;
    protected SpriteBase headerSprite;

    public List<System.Type> classTypes;
    public List<SpriteBase> classImages;
    /// <summary>
    /// For dungeons and classes, button i and name i at the same index make up one entry.
    /// PopulatePanel replaces these lists on each run.
    /// </summary>
    public List<ButtonBase> dungeonButtons;
    public List<ButtonBase> classButtons;
    public List<TextMeshBase> classNames;
    public List<TextMeshBase> dungeonNames;
    /// <summary>
    /// These headings sit above the dungeon and class sections. Each stays null when its section is
    /// skipped.
    /// </summary>
    public TextMeshBase detailDungeonText;
    public TextMeshBase detailClassText;

    /// <summary>
    /// Race entries are created only when no race in the quest's list is in the kingdom's
    /// restricted list. detailRaceText is made in that same branch, so a non-empty raceButtons
    /// implies it exists.
    /// </summary>
    public List<ButtonBase> raceButtons;
    public List<TextMeshBase> raceNames;
    public TextMeshBase detailRaceText;

    /// <summary>
    /// Reward item row: icon button, heading and item name. All three stay null when the quest has
    /// no item.
    /// </summary>
    public ButtonBase itemButton;
    public TextMeshBase detailItemText;
    public TextMeshBase detailItemNameText;

    /// <summary>
    /// Accolade row: badge button, heading and badge name. All three stay null when the quest has
    /// no accolade.
    /// </summary>
    public ButtonBase accoladeButton;
    public TextMeshBase detailBadgeText;
    public TextMeshBase detailBadgeNameText;

    /// <summary>
    /// Custom info row, built only when the quest's InfoHeader is not "NONE".
    /// </summary>
    public ButtonBase customButton;
    public TextMeshBase detailCustomText;
    public TextMeshBase detailCustomInfoText;

    public QuestPanel_Details()
        : base()
    {
    }

    //--automated functions--
    public void Update()
    {
        // The base per-frame logic runs before the one-time normalisation below reads
        // stoppedMoving.
        base.Update();

        //SORT-OUT TEXT POSITIONS
        if (stoppedMoving && !normalisedText)
        {
            // The flag is set before the calls, so this block runs once and runs again only after
            // normalisedText goes back to false.
            normalisedText = true;
            // Keep this set in step with RefreshPanel, which normalises the same elements. These
            // three are always created, while the optional ones below are null-checked because a
            // quest can skip their section.
            titleText.NormalisePosition();
            descText.NormalisePosition();
            headerSprite.NormalisePosition();
            if (classImages != null)
            {
                foreach (SpriteBase temponce in classImages)
                {
                    temponce.NormalisePosition();
                }
            }
            if (classNames != null)
            {
                foreach (TextMeshBase temponce in classNames)
                {
                    temponce.NormalisePosition();
                }
            }
            if (dungeonNames != null)
            {
                foreach (TextMeshBase temponce in dungeonNames)
                {
                    temponce.NormalisePosition();
                }
            }
            if (detailDungeonText != null)
            {
                detailDungeonText.NormalisePosition();
            }
            if (detailClassText != null)
            {
                detailClassText.NormalisePosition();
            }
            if (raceNames != null)
            {
                foreach (TextMeshBase temponce in raceNames)
                {
                    temponce.NormalisePosition();
                }
            }
            if (detailRaceText != null)
            {
                detailRaceText.NormalisePosition();
            }

            if (detailItemText != null)
            {
                detailItemText.NormalisePosition();
            }
            if (detailItemNameText != null)
            {
                detailItemNameText.NormalisePosition();
            }
            if (detailBadgeText != null)
            {
                detailBadgeText.NormalisePosition();
            }
            if (detailBadgeNameText != null)
            {
                detailBadgeNameText.NormalisePosition();
            }
            if (detailCustomText != null)
            {
                detailCustomText.NormalisePosition();
            }
            if (detailCustomInfoText != null)
            {
                detailCustomInfoText.NormalisePosition();
            }

            //BUTTONS
            if (dungeonButtons != null)
            {
                foreach (ButtonBase temponce in dungeonButtons)
                {
                    temponce.NormalisePosition();
                }
            }
            if (classButtons != null)
            {
                foreach (ButtonBase temponce in classButtons)
                {
                    temponce.NormalisePosition();
                }
            }
            if (raceButtons != null)
            {
                foreach (ButtonBase temponce in raceButtons)
                {
                    temponce.NormalisePosition();
                }
            }
            // Each single-row button exists only when its quest data was present during
            // population.
            if (itemButton != null)
            {
                itemButton.NormalisePosition();
            }

            if (accoladeButton != null)
            {
                accoladeButton.NormalisePosition();
            }

            if (customButton != null)
            {
                customButton.NormalisePosition();
            }

        }
    }



    //--static functions--
    public static QuestPanel_Details CreateNew(QuestInfoPanel _parent)
    {
        // A fresh GameObject holds the component. AddComponent returns a plain Component, hence
        // the cast.
        GameObject panelObject = new GameObject();
        QuestPanel_Details script = (QuestPanel_Details)panelObject.AddComponent(typeof(QuestPanel_Details));
        // parent must be set before PopulatePanel, which reads parent.Quest throughout.
        script.parent = _parent;

        // Population creates and places every child; the refresh then normalises them.
        script.PopulatePanel();
        script.RefreshPanel();

        return script;
    }

    //--non-static functions--
    protected override void PopulatePanel()
    {
        // Each as-cast gives null when the quest is not of that type. victoryQuestTemp gates the
        // won-classes fallback, and together with accoladeQuestTemp it picks the dungeon heading
        // wording.
        VictoryQuestBase victoryQuestTemp = parent.Quest as VictoryQuestBase;
        AccoladeQuestBase accoladeQuestTemp = parent.Quest as AccoladeQuestBase;
        ItemQuestBase itemQuestTemp = parent.Quest as ItemQuestBase;

        // Location list: the DungeonList keys in enumeration order, then Quest.Dungeon if set.
        // Nothing removes duplicates, so a type that is both a key and the Dungeon appears twice.
        List<System.Type> locationTypes = new List<Type>(parent.Quest.DungeonList.Keys);
        if (parent.Quest.Dungeon != null)
        {
            locationTypes.Add(parent.Quest.Dungeon);
        }


        // maxHeight is the y where the next section starts. Sections are added in turn and each
        // raises it, so later sections sit above earlier ones. lineSpace is the gap between rows,
        // between an icon and its name, and around headings.
        float maxHeight = 0.2f;
        float lineSpace = 0.2f;
        // One colour is used for all body text and for the bars drawn over unavailable classes.
        Color defaultColour = new Color(0.24f, 0.12f, 0.0f);

        //CREATE CUSTOM OBJECT
        if (parent.Quest.InfoHeader != "NONE")
        {
            // The icon comes from the quest's own InfoSpriteNum at 1 by 1.
            SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(parent.Quest.InfoSpriteNum, 1, 1);
            customButton = ButtonBase.CreateNew(1, 1, sprite, null, null, null);
            AddChild(customButton);
            customButton.ButtonEnabled = true;
            customButton.Visible = true;
            customButton.PlaySounds = false;

            detailCustomInfoText = TextMeshBase.CreateNew("fonts/PortCred_16");
            detailCustomInfoText.DefaultColor = defaultColour;
            AddChild(detailCustomInfoText);
            // The name gets whatever is left of a 6-unit row after the icon and one gap, so icon
            // plus gap plus text always spans 6.0. For example, a 1.0-wide icon leaves 6.0 - 1.0 -
            // 0.2 = 4.8.
            detailCustomInfoText.Width = 6.0f - customButton.Width - lineSpace;
            detailCustomInfoText.Text = parent.Quest.InfoTooltip;

            // Row height is the taller of the text and the icon, so a short label beside a larger
            // icon still takes the icon's height.
            float textBlockHeight = detailCustomInfoText.Height;
            if (textBlockHeight<customButton.Height)
            {
                textBlockHeight = customButton.Height;
            }

            // This centres the 6-unit pair: x = Width/2 - (iconW + textW + gap)/2, so with Width 8
            // and a 1.0 icon, 4 - 3 = 1. The icon's y subtracts half its height and the text's y
            // adds half; both land mid-row if a button is anchored at its lower edge and text at
            // its upper edge. Icons use z -0.2 and text -0.1.
            customButton.transform.localPosition = new Vector3((Width / 2.0f) - ((customButton.Width+detailCustomInfoText.Width+lineSpace) / 2.0f), maxHeight + lineSpace + (textBlockHeight / 2.0f) - (customButton.Height / 2.0f), -0.2f);
            // The text starts one gap right of the icon's edge: 1 + 1.0 + 0.2 = 2.2 in the example
            // above.
            detailCustomInfoText.transform.localPosition = new Vector3(customButton.transform.localPosition.x + customButton.Width + lineSpace, maxHeight + lineSpace + (textBlockHeight / 2.0f) + (detailCustomInfoText.Height / 2.0f), -0.1f);

            // Move past the row and one gap before the heading goes in.
            maxHeight += textBlockHeight + lineSpace;

            detailCustomText = TextMeshBase.CreateNew("fonts/PortCred_16");
            detailCustomText.DefaultColor = defaultColour;
            AddChild(detailCustomText);
            detailCustomText.Visible = true;
            detailCustomText.Text = parent.Quest.InfoHeader;
            // The heading is centred one text height above maxHeight. maxHeight then takes the
            // heading's y, so the next section begins at the heading.
            detailCustomText.transform.localPosition = new Vector3((Width / 2.0f) - (detailCustomText.Width / 2.0f), maxHeight + detailCustomText.Height, -0.1f);
            maxHeight = detailCustomText.transform.localPosition.y;
        }

        //CREATE ITEM OBJECT
        if (parent.Quest.Item != null)
        {
            // The item is built from its type so that it can supply its own sprite.
            InventoryItem tempItem = (InventoryItem)InstanceBuilder.Build(parent.Quest.Item);
            SpriteBase sprite = tempItem.CreateSprite();
            itemButton = ButtonBase.CreateNew(1, 1, sprite, null, null, null);
            AddChild(itemButton);
            itemButton.ButtonEnabled = true;
            itemButton.Visible = true;
            itemButton.PlaySounds = false;

            detailItemNameText = TextMeshBase.CreateNew("fonts/PortCred_16");
            detailItemNameText.DefaultColor = defaultColour;
            AddChild(detailItemNameText);
            detailItemNameText.Width = 6.0f - itemButton.Width - lineSpace;
            // The name is read from a second instance built from the same item type.
            detailItemNameText.Text = ((InventoryItem)InstanceBuilder.Build(parent.Quest.Item)).Name;

            float textBlockHeight = detailItemNameText.Height;
            if (textBlockHeight < itemButton.Height)
            {
                textBlockHeight = itemButton.Height;
            }

            itemButton.transform.localPosition = new Vector3((Width / 2.0f) - ((itemButton.Width + detailItemNameText.Width + lineSpace) / 2.0f), maxHeight + lineSpace + (textBlockHeight / 2.0f) - (itemButton.Height / 2.0f), -0.2f);
            detailItemNameText.transform.localPosition = new Vector3(itemButton.transform.localPosition.x + itemButton.Width + lineSpace, maxHeight + lineSpace + (textBlockHeight / 2.0f) + (detailItemNameText.Height / 2.0f), -0.1f);

            maxHeight += textBlockHeight + lineSpace;

            detailItemText = TextMeshBase.CreateNew("fonts/PortCred_16");
            detailItemText.DefaultColor = defaultColour;
            AddChild(detailItemText);
            detailItemText.Visible = true;
            // This heading comes from a localised text key, whereas the custom row's heading is
            // the quest's own InfoHeader.
            detailItemText.Text = textManager.GetText("Kingdom_quest_Item_dungeon");
            detailItemText.transform.localPosition = new Vector3((Width / 2.0f) - (detailItemText.Width / 2.0f), maxHeight + detailItemText.Height, -0.1f);
            maxHeight = detailItemText.transform.localPosition.y;
        }

        //CREATE ACCOLADE OBJECT
        if (parent.Quest.Accolade != null)
        {
            AccoladeBase tempAccolade = (AccoladeBase)InstanceBuilder.Build(parent.Quest.Accolade);
            SpriteBase sprite = tempAccolade.GetSprite();
            accoladeButton = ButtonBase.CreateNew(1, 1, sprite, null, null, null);
            AddChild(accoladeButton);
            accoladeButton.ButtonEnabled = true;
            accoladeButton.Visible = true;
            // The tooltip shows the accolade's name and description on two lines; the row itself
            // shows only the name.
            accoladeButton.ToolTip = tempAccolade.Name + "\n" + tempAccolade.Description;
            accoladeButton.PlaySounds = false;

            detailBadgeNameText = TextMeshBase.CreateNew("fonts/PortCred_16");
            detailBadgeNameText.DefaultColor = defaultColour;
            AddChild(detailBadgeNameText);
            detailBadgeNameText.Width = 6.0f - accoladeButton.Width - lineSpace;
            detailBadgeNameText.Text = tempAccolade.Name;

            float textBlockHeight = detailBadgeNameText.Height;
            if (textBlockHeight < accoladeButton.Height)
            {
                textBlockHeight = accoladeButton.Height;
            }

            accoladeButton.transform.localPosition = new Vector3((Width / 2.0f) - ((accoladeButton.Width + detailBadgeNameText.Width + lineSpace) / 2.0f), maxHeight + lineSpace + (textBlockHeight / 2.0f) - (accoladeButton.Height / 2.0f), -0.2f);
            detailBadgeNameText.transform.localPosition = new Vector3(accoladeButton.transform.localPosition.x + accoladeButton.Width + lineSpace, maxHeight + lineSpace + (textBlockHeight / 2.0f) + (detailBadgeNameText.Height / 2.0f), -0.1f);

            maxHeight += textBlockHeight + lineSpace;

            detailBadgeText = TextMeshBase.CreateNew("fonts/PortCred_16");
            detailBadgeText.DefaultColor = defaultColour;
            AddChild(detailBadgeText);
            detailBadgeText.Visible = true;
            detailBadgeText.Text = textManager.GetText("Kingdom_quest_Badge_dungeon");
            detailBadgeText.transform.localPosition = new Vector3((Width / 2.0f) - (detailBadgeText.Width / 2.0f), maxHeight + detailBadgeText.Height, -0.1f);
            maxHeight = detailBadgeText.transform.localPosition.y;
        }

        //CREATE RACE BUTTONS
        raceButtons = new List<ButtonBase>();
        // Both race lists are recreated even when no race is shown, so later code can read
        // raceButtons.Count without a null check.
        raceNames = new List<TextMeshBase>();
        if (parent.Quest.raceList.Count > 0)
        {
            // One restricted race anywhere in the list suppresses the whole race section, not just
            // that entry.
            bool restricted = false;
            foreach (System.Type tempType in parent.Quest.raceList)
            {
                if (KingdomManager.kingdom.RestrictedRaceClassList.Contains(tempType))
                {
                    restricted = true;
                    break;
                }
            }

            if (!restricted)
            {
                int buttonCount = 0;
                // Race entries are only created here. They are positioned after the class section,
                // which puts the races above the classes.
                foreach (System.Type tempType in parent.Quest.raceList)
                {
                    PlayerRace tempRace = (PlayerRace)InstanceBuilder.Build(tempType, new object[] { false });
                    SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(tempRace.SpriteNum, 1, 1);
                    raceButtons.Add(ButtonBase.CreateNew(1, 1, tempSprite, null, null, null));
                    AddChild(raceButtons[buttonCount]);

                    // Race buttons leave ButtonEnabled at its default, unlike the other rows.
                    raceButtons[buttonCount].Visible = true;
                    raceButtons[buttonCount].ToolTip = tempRace.Name;
                    raceButtons[buttonCount].PlaySounds = false;

                    raceNames.Add(TextMeshBase.CreateNew("fonts/PortCred_16"));
                    raceNames[buttonCount].DefaultColor = defaultColour;
                    AddChild(raceNames[buttonCount]);
                    raceNames[buttonCount].Width = 6.0f - raceButtons[buttonCount].Width - lineSpace;
                    raceNames[buttonCount].Text = tempRace.Name;

                    buttonCount++;
                }

                // The race heading is created now but placed later, together with the race rows.
                detailRaceText = TextMeshBase.CreateNew("fonts/PortCred_16");
                detailRaceText.DefaultColor = defaultColour;
                AddChild(detailRaceText);
                detailRaceText.Visible = true;
                detailRaceText.Text = textManager.GetText("Kingdom_quest_Race_dungeon");
            }
            else
            {
#pragma warning disable
                PlayerRace raceHuman =new RaceHuman(false);
#pragma warning restore
            }
        }
        else
        {
#pragma warning disable
            PlayerRace raceHuman =new RaceHuman(false);
#pragma warning restore
        }

        //CREATE CLASS BUTTONS
        classButtons = new List<ButtonBase>();
        // The class lists are recreated on each run, so both class paths below start from empty
        // lists.
        classNames = new List<TextMeshBase>();
        if (parent.Quest.classList.Count > 0)
        {
            // Viability is checked only against the first location type, and that list holds the
            // DungeonList keys followed by the quest's single Dungeon. An empty location list
            // gives no viable classes.
            List<System.Type> viableClasses = locationTypes.Count > 0 ? KingdomManager.questManager.GetViableClasses(parent.Quest, locationTypes[0]) : new List<System.Type>();

            // Every class in the list gets a button, so buttonCount always equals the index of the
            // entry being built.
            int buttonCount = 0;
            foreach (System.Type tempType in parent.Quest.classList)
            {
                PlayerClass tempClass = (PlayerClass)InstanceBuilder.Build(tempType);
                SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(tempClass.SpriteNumber, 1, 1);
                classButtons.Add(ButtonBase.CreateNew(1, 1, tempSprite, null, null, null));
                AddChild(classButtons[buttonCount]);

                classButtons[buttonCount].Visible = true;
                classButtons[buttonCount].ToolTip = tempClass.Name;
                classButtons[buttonCount].PlaySounds = false;

                classNames.Add(TextMeshBase.CreateNew("fonts/PortCred_16"));
                classNames[buttonCount].DefaultColor = defaultColour;
                AddChild(classNames[buttonCount]);
                classNames[buttonCount].Width = 6.0f - classButtons[buttonCount].Width - lineSpace;
                classNames[buttonCount].Text = tempClass.Name;

                float textBlockHeight = classNames[buttonCount].Height;
                if (textBlockHeight < classButtons[buttonCount].Height)
                {
                    textBlockHeight = classButtons[buttonCount].Height;
                }

                classButtons[buttonCount].transform.localPosition = new Vector3((Width / 2.0f) - ((classButtons[buttonCount].Width + classNames[buttonCount].Width + lineSpace) / 2.0f), maxHeight + lineSpace + (textBlockHeight / 2.0f) - (classButtons[buttonCount].Height / 2.0f), -0.2f);
                classNames[buttonCount].transform.localPosition = new Vector3(classButtons[buttonCount].transform.localPosition.x + classButtons[buttonCount].Width + lineSpace, maxHeight + lineSpace + (textBlockHeight / 2.0f) + (classNames[buttonCount].Height / 2.0f), -0.1f);

                // Classes are laid out two per row. The first of a pair is centred alone and
                // advances maxHeight. When the second arrives (odd index), both are recentred as
                // one wide row on the first entry's y, and maxHeight is not advanced again. A last
                // entry without a partner stays centred alone.
                if ((buttonCount + 1) % 2 == 0)
                {
                    // The pair width is entry0 + gap + entry1, where each entry already includes
                    // its own trailing gap: 6 + 0.2 + 6 = 12.2. The first icon therefore moves to
                    // Width/2 - 6.1 and keeps its y.
                    classButtons[buttonCount - 1].transform.localPosition = new Vector3((Width / 2.0f) - ((classButtons[buttonCount - 1].Width + classNames[buttonCount - 1].Width + lineSpace + lineSpace + classButtons[buttonCount].Width + classNames[buttonCount].Width + lineSpace) / 2.0f), classButtons[buttonCount-1].transform.localPosition.y, -0.2f);
                    classNames[buttonCount - 1].transform.localPosition = new Vector3(classButtons[buttonCount-1].transform.localPosition.x + classButtons[buttonCount - 1].Width + lineSpace, classNames[buttonCount-1].transform.localPosition.y, -0.2f);

                    // The second icon starts one gap after the end of the first name. Both members
                    // take the first entry's y values, so the row height comes from the first
                    // entry's block alone. The moved names use z -0.2 instead of -0.1.
                    classButtons[buttonCount].transform.localPosition = new Vector3(classNames[buttonCount - 1].transform.localPosition.x + classNames[buttonCount - 1].Width + lineSpace, classButtons[buttonCount-1].transform.localPosition.y, -0.2f);

                    classNames[buttonCount].transform.localPosition = new Vector3(classButtons[buttonCount].transform.localPosition.x + classButtons[buttonCount].Width + lineSpace, classNames[buttonCount-1].transform.localPosition.y, -0.2f);
                }
                else
                {
                    // Only entries at even indices advance the row.
                    maxHeight += textBlockHeight + lineSpace;
                }

                // A button is enabled only when its class is in viableClasses. The rest are
                // disabled and crossed by a bar.
                if (viableClasses.Contains(tempType))
                {
                    classButtons[buttonCount].ButtonEnabled = true;
                }
                else
                {
                    classButtons[buttonCount].ButtonEnabled = false;
                    // The bar spans icon plus gap plus name and is 1/15 units tall. As a child of
                    // the button it sits at local x 0, vertically centred on the button's height,
                    // at z -0.1.
                    SpriteBase colourSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(classButtons[buttonCount].Width + classNames[buttonCount].Width + lineSpace, 1.0f / 15.0f, false);
                    classButtons[buttonCount].AddChild(colourSprite);
                    colourSprite.SetColor(defaultColour);
                    colourSprite.transform.localPosition = new Vector3(0.0f, classButtons[buttonCount].Height / 2.0f - colourSprite.Height / 2.0f, -0.1f);
                }

                buttonCount++;
            }

            // The next section starts one gap above the top of the last button, which is always on
            // the highest row, whether or not it was paired. classButtons is non-empty here
            // because classList was.
            maxHeight = classButtons[classButtons.Count - 1].transform.localPosition.y + classButtons[classButtons.Count - 1].Height + lineSpace;
            string detailedText = string.Empty;
            // When race rows exist they are placed directly above this heading, so the class
            // heading is prefixed with the Kingdom_quest_and_dungeon text.
            if (raceButtons.Count > 0)
            {
                detailedText = textManager.GetText("Kingdom_quest_and_dungeon");
            }
            detailedText += textManager.GetText("Kingdom_quest_Class_dungeon");
            detailClassText = TextMeshBase.CreateNew("fonts/PortCred_16");
            detailClassText.DefaultColor = defaultColour;
            AddChild(detailClassText);
            detailClassText.Visible = true;
            detailClassText.Text = detailedText;
            detailClassText.transform.localPosition = new Vector3((Width / 2.0f) - (detailClassText.Width / 2.0f), maxHeight + detailClassText.Height, -0.1f);
            maxHeight = detailClassText.transform.localPosition.y;
        }
        else if (victoryQuestTemp != null && victoryQuestTemp.minClassCount>1)
        {
            // This fallback runs when the quest lists no classes but is a victory quest with
            // minClassCount above 1. It collects the distinct classes of runs that have both
            // Victory and Escape set, across the location types.
            List<System.Type> victoryClasses = new List<Type>();

            foreach (System.Type tempType in locationTypes)
            {
                DungeonBuildingBase tempDungeon = null;
                // Only the first kingdom dungeon whose DungeonType matches is used for each
                // location type. A type with no match adds nothing.
                foreach (DungeonBuildingBase tempOtherDungeon in KingdomManager.kingdom.Dungeons)
                {
                    if (tempOtherDungeon.DungeonType == tempType)
                    {
                        tempDungeon = tempOtherDungeon;
                        break;
                    }
                }

                if (tempDungeon != null)
                {
                    foreach (DungeonRunSaveData dungeonRun in tempDungeon.DungeonRuns)
                    {
                        if (dungeonRun.Victory && dungeonRun.Escape)
                        {
                            // Each class is listed once, however many winning runs it has.
                            if (!victoryClasses.Contains(dungeonRun.Class.Type))
                            {
                                victoryClasses.Add(dungeonRun.Class.Type);
                            }
                        }
                    }
                }
            }

            // Exactly minClassCount slots are shown. Won classes come first in the order found,
            // disabled and barred, followed by enabled any-class slots. For example, minClassCount
            // 3 with one won class gives that class plus two any-class slots. Won classes beyond
            // minClassCount are not shown.
            for (int i = 0; i < victoryQuestTemp.minClassCount; i++)
            {
                string classText = string.Empty;
                bool buttonEnabled = false;
                SpriteBase tempSprite;

                if (i >= victoryClasses.Count)
                {
                    // An open slot uses this fixed sprite number and the any-class text.
                    tempSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(23557, 1, 1);
                    classText = textManager.GetText("Kingdom_quest_AnyClass_dungeon");
                    buttonEnabled = true;
                }
                else
                {
                    PlayerClass tempClass = (PlayerClass)InstanceBuilder.Build(victoryClasses[i]);
                    tempSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(tempClass.SpriteNumber, 1, 1);
                    classText = tempClass.Name;
                    buttonEnabled = false;
                }

                // classList is empty on this path, so classButtons starts empty and index i is the
                // entry just added.
                classButtons.Add(ButtonBase.CreateNew(1, 1, tempSprite, null, null, null));
                AddChild(classButtons[i]);

                classButtons[i].ButtonEnabled = buttonEnabled;
                classButtons[i].Visible = true;
                classButtons[i].ToolTip = classText;
                classButtons[i].PlaySounds = false;

                classNames.Add(TextMeshBase.CreateNew("fonts/PortCred_16"));
                classNames[i].DefaultColor = defaultColour;
                AddChild(classNames[i]);
                classNames[i].Width = 6.0f - classButtons[i].Width - lineSpace;
                classNames[i].Text = classText;

                float textBlockHeight = classNames[i].Height;
                if (textBlockHeight < classButtons[i].Height)
                {
                    textBlockHeight = classButtons[i].Height;
                }

                classButtons[i].transform.localPosition = new Vector3((Width / 2.0f) - ((classButtons[i].Width + classNames[i].Width + lineSpace) / 2.0f), maxHeight + lineSpace + (textBlockHeight / 2.0f) - (classButtons[i].Height / 2.0f), -0.2f);
                classNames[i].transform.localPosition = new Vector3(classButtons[i].transform.localPosition.x + classButtons[i].Width + lineSpace, maxHeight + lineSpace + (textBlockHeight / 2.0f) + (classNames[i].Height / 2.0f), -0.1f);

                // This uses the same two-per-row pairing and recentring as the class list above.
                if ((i + 1) % 2 == 0)
                {
                    classButtons[i - 1].transform.localPosition = new Vector3((Width / 2.0f) - ((classButtons[i - 1].Width + classNames[i - 1].Width + lineSpace + lineSpace + classButtons[i].Width + classNames[i].Width + lineSpace) / 2.0f), classButtons[i - 1].transform.localPosition.y, -0.2f);
                    classNames[i - 1].transform.localPosition = new Vector3(classButtons[i - 1].transform.localPosition.x + classButtons[i - 1].Width + lineSpace, classNames[i - 1].transform.localPosition.y, -0.2f);

                    classButtons[i].transform.localPosition = new Vector3(classNames[i - 1].transform.localPosition.x + classNames[i - 1].Width + lineSpace, classButtons[i - 1].transform.localPosition.y, -0.2f);

                    classNames[i].transform.localPosition = new Vector3(classButtons[i].transform.localPosition.x + classButtons[i].Width + lineSpace, classNames[i - 1].transform.localPosition.y, -0.2f);
                }
                else
                {
                    maxHeight += textBlockHeight + lineSpace;
                }

                // Only won-class slots are disabled here, so only they get the bar.
                if (!classButtons[i].ButtonEnabled)
                {
                    SpriteBase colourSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(classButtons[i].Width + classNames[i].Width + lineSpace, 1.0f / 15.0f, false);
                    classButtons[i].AddChild(colourSprite);
                    colourSprite.SetColor(defaultColour);
                    colourSprite.transform.localPosition = new Vector3(0.0f, classButtons[i].Height / 2.0f - colourSprite.Height / 2.0f, -0.1f);
                }
            }

            // minClassCount above 1 guarantees at least two buttons, so reading the last index is
            // valid.
            maxHeight = classButtons[classButtons.Count - 1].transform.localPosition.y + classButtons[classButtons.Count - 1].Height + lineSpace;
            string detailedText = string.Empty;
            if (raceButtons.Count > 0)
            {
                detailedText = textManager.GetText("Kingdom_quest_and_dungeon");
            }
            detailedText += textManager.GetText("Kingdom_quest_Class_dungeon");
            detailClassText = TextMeshBase.CreateNew("fonts/PortCred_16");
            detailClassText.DefaultColor = defaultColour;
            AddChild(detailClassText);
            detailClassText.Visible = true;
            detailClassText.Text = detailedText;
            detailClassText.transform.localPosition = new Vector3((Width / 2.0f) - (detailClassText.Width / 2.0f), maxHeight + detailClassText.Height, -0.1f);
            maxHeight = detailClassText.transform.localPosition.y;
        }


        //POSITION RACE BUTTONS
        if (raceButtons.Count>0)
        {
            // Races go one per row, never paired, each above the previous one. They start from
            // wherever the class section, or an earlier section, left maxHeight.
            for (int i = 0; i < raceButtons.Count; i++)
            {
                float textBlockHeight = raceNames[i].Height;
                if (textBlockHeight < raceButtons[i].Height)
                {
                    textBlockHeight = raceButtons[i].Height;
                }

                raceButtons[i].transform.localPosition = new Vector3((Width / 2.0f) - ((raceButtons[i].Width + raceNames[i].Width + lineSpace) / 2.0f), maxHeight + lineSpace + (textBlockHeight / 2.0f) - (raceButtons[i].Height / 2.0f), -0.2f);
                raceNames[i].transform.localPosition = new Vector3(raceButtons[i].transform.localPosition.x + raceButtons[i].Width + lineSpace, maxHeight + lineSpace + (textBlockHeight / 2.0f) + (raceNames[i].Height / 2.0f), -0.1f);

                maxHeight += textBlockHeight + lineSpace;
            }

            // detailRaceText is non-null whenever raceButtons has entries, because both are
            // created in the unrestricted branch.
            detailRaceText.transform.localPosition = new Vector3((Width / 2.0f) - (detailRaceText.Width / 2.0f), maxHeight + detailRaceText.Height, -0.1f);
            maxHeight = detailRaceText.transform.localPosition.y;
        }


        //CREATE DUNGEON BUTTONS
        dungeonButtons = new List<ButtonBase>();
        // The dungeon lists are recreated, so the dungeon section never reuses entries from an
        // earlier run.
        dungeonNames = new List<TextMeshBase>();
        if (locationTypes.Count > 0)
        {
            // buttonCount counts only dungeons found in the kingdom. It stays the index into
            // dungeonButtons even when a location type is skipped.
            int buttonCount = 0;
            foreach (System.Type tempType in locationTypes)
            {
                DungeonBuildingBase tempDungeon = null;
                // The first kingdom dungeon whose DungeonType equals the location type is used.
                // Types without one get no row.
                foreach (DungeonBuildingBase tempOtherDungeon in KingdomManager.kingdom.Dungeons)
                {
                    if (tempOtherDungeon.DungeonType == tempType)
                    {
                        tempDungeon = tempOtherDungeon;
                        break;
                    }
                }

                if (tempDungeon != null)
                {
                    // Every dungeon row uses the same icon sprite number.
                    SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21504, 1, 1);
                    dungeonButtons.Add(ButtonBase.CreateNew(1, 1, sprite, null, null, null));
                    AddChild(dungeonButtons[buttonCount]);

                    dungeonButtons[buttonCount].ToolTip = string.Empty;
                    // The label starts as the Easy text. The switch replaces it for Normal, Hard
                    // and Vicious, and any other rating keeps Easy.
                    string diffText = TextManager.getTextManager().GetText("Dungeon_DifficultyEasy");
                    switch (tempDungeon.Dungeon.DifficultyRating)
                    {
                        case Difficulty.Normal:
                            diffText = TextManager.getTextManager().GetText("Dungeon_DifficultyNormal");
                            break;
                        case Difficulty.Hard:
                            diffText = TextManager.getTextManager().GetText("Dungeon_DifficultyHard");
                            break;
                        case Difficulty.Vicious:
                            diffText = TextManager.getTextManager().GetText("Dungeon_DifficultyVicious");
                            break;
                        default:
                            break;
                    }

                    // The tooltip shows the dungeon's name and difficulty on two lines.
                    dungeonButtons[buttonCount].ToolTip = tempDungeon.Name + "\n" + diffText;
                    dungeonButtons[buttonCount].ButtonEnabled = true;
                    dungeonButtons[buttonCount].Visible = true;
                    dungeonButtons[buttonCount].PlaySounds = false;

                    dungeonNames.Add(TextMeshBase.CreateNew("fonts/PortCred_16"));
                    dungeonNames[buttonCount].DefaultColor = defaultColour;
                    AddChild(dungeonNames[buttonCount]);
                    dungeonNames[buttonCount].Width = 6.0f - dungeonButtons[buttonCount].Width - lineSpace;
                    dungeonNames[buttonCount].Text = tempDungeon.Name;

                    float textBlockHeight = dungeonNames[buttonCount].Height;
                    if (textBlockHeight < dungeonButtons[buttonCount].Height)
                    {
                        textBlockHeight = dungeonButtons[buttonCount].Height;
                    }

                    dungeonButtons[buttonCount].transform.localPosition = new Vector3((Width / 2.0f) - ((dungeonButtons[buttonCount].Width + dungeonNames[buttonCount].Width + lineSpace) / 2.0f), maxHeight + lineSpace + (textBlockHeight / 2.0f) - (dungeonButtons[buttonCount].Height / 2.0f), -0.2f);
                    dungeonNames[buttonCount].transform.localPosition = new Vector3(dungeonButtons[buttonCount].transform.localPosition.x + dungeonButtons[buttonCount].Width + lineSpace, maxHeight + lineSpace + (textBlockHeight / 2.0f) + (dungeonNames[buttonCount].Height / 2.0f), -0.1f);

                    // Dungeons go one per row, stacking upward like the races.
                    maxHeight += textBlockHeight + lineSpace;

                    buttonCount++;
                }
            }

            // The heading is created whenever the location list is non-empty, even if no dungeon
            // matched and no rows were added.
            detailDungeonText = TextMeshBase.CreateNew("fonts/PortCred_16");
            detailDungeonText.DefaultColor = defaultColour;
            AddChild(detailDungeonText);
            // Victory and accolade quests use the Victory wording; every other quest type uses the
            // Explore wording.
            if (victoryQuestTemp != null || accoladeQuestTemp!=null)
            {
                detailDungeonText.Text = textManager.GetText("Kingdom_quest_Victory_dungeon");
            }
            else
            {
                detailDungeonText.Text = textManager.GetText("Kingdom_quest_Explore_dungeon");
            }
            detailDungeonText.Visible = true;
            detailDungeonText.transform.localPosition = new Vector3((Width / 2.0f) - (detailDungeonText.Width / 2.0f), maxHeight + detailDungeonText.Height, -0.1f);
            maxHeight = detailDungeonText.transform.localPosition.y;
        }


        //CREATE HEADER SPRITE
        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51210, 80.0f/12.0f, 1.3f);
        // The header sprite is sized 80/12 by 1.3. It is positioned only after the description,
        // since its y depends on the description's y.
        AddChild(headerSprite);

        //CREATE TITLE
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.DefaultColor = Color.black;
        titleText.Text = textManager.GetText("Kingdom_map_details");
        // The title and description get the same 6-unit width as the entry rows.
        titleText.Width = 6.0f;

        //CREATE DESC
        string detailsText = string.Empty;
        descText = TextMeshBase.CreateNew("fonts/Arial 24");
        AddChild(descText);
        descText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        descText.Text = detailsText;
        descText.Width = 6.0f;
        // The description sits one text height plus one gap above the last heading. It is
        // normalised at once because the header is placed from its y.
        descText.transform.localPosition = new Vector3((Width / 2.0f) - (descText.Width / 2.0f), maxHeight + descText.Height + lineSpace, -0.1f);
        descText.NormalisePosition();

        // The header goes one gap above the description.
        headerSprite.transform.localPosition = new Vector3((Width / 2.0f) - (headerSprite.Width / 2.0f), descText.transform.localPosition.y + lineSpace, -0.1f);

        // The title sits 0.7/3 below the header's top edge, which puts it inside the header's span
        // when the header is taller than that. At z -0.15 it lies between the header's -0.1 and
        // the buttons' -0.2.
        titleText.transform.localPosition = new Vector3((Width / 2.0f) - (titleText.Width / 2.0f), (headerSprite.transform.localPosition.y + headerSprite.Height - 0.7f/3.0f), -0.15f);

        // The background reaches from 0 to one gap above the title, so it covers every section
        // stacked below the title. Its width is baseWidth, not the 6-unit row width.
        SpriteBase paperSprite = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + lineSpace);
        SetBackground(paperSprite);

        // Base population runs last, once all children and the background exist.
        base.PopulatePanel();
    }

    public override void RefreshPanel()
    {
        // The base refresh runs first, then the same normalisation set as Update, with null checks
        // on everything a quest may leave uncreated.
        base.RefreshPanel();

        // These three exist after any PopulatePanel run, and CreateNew performs one before its
        // first refresh.
        titleText.NormalisePosition();
        descText.NormalisePosition();
        headerSprite.NormalisePosition();
        if (classImages != null)
        {
            foreach (SpriteBase temponce in classImages)
            {
                temponce.NormalisePosition();
            }
        }
        if (classNames != null)
        {
            foreach (TextMeshBase temponce in classNames)
            {
                temponce.NormalisePosition();
            }
        }
        if (dungeonNames != null)
        {
            foreach (TextMeshBase temponce in dungeonNames)
            {
                temponce.NormalisePosition();
            }
        }
        if (detailDungeonText != null)
        {
            detailDungeonText.NormalisePosition();
        }
        if (detailClassText != null)
        {
            detailClassText.NormalisePosition();
        }
        if (raceNames != null)
        {
            foreach (TextMeshBase temponce in raceNames)
            {
                temponce.NormalisePosition();
            }
        }
        if (detailRaceText != null)
        {
            detailRaceText.NormalisePosition();
        }

        if (detailItemText != null)
        {
            detailItemText.NormalisePosition();
        }
        if (detailItemNameText != null)
        {
            detailItemNameText.NormalisePosition();
        }
        if (detailBadgeText != null)
        {
            detailBadgeText.NormalisePosition();
        }
        if (detailBadgeNameText != null)
        {
            detailBadgeNameText.NormalisePosition();
        }
        if (detailCustomText != null)
        {
            detailCustomText.NormalisePosition();
        }
        if (detailCustomInfoText != null)
        {
            detailCustomInfoText.NormalisePosition();
        }

        //BUTTONS
        if (dungeonButtons != null)
        {
            foreach (ButtonBase temponce in dungeonButtons)
            {
                temponce.NormalisePosition();
            }
        }
        if (classButtons != null)
        {
            foreach (ButtonBase temponce in classButtons)
            {
                temponce.NormalisePosition();
            }
        }
        if (raceButtons != null)
        {
            foreach (ButtonBase temponce in raceButtons)
            {
                temponce.NormalisePosition();
            }
        }
        // The item, accolade and custom buttons exist only when their quest data was present
        // during population.
        if (itemButton != null)
        {
            itemButton.NormalisePosition();
        }

        if (accoladeButton != null)
        {
            accoladeButton.NormalisePosition();
        }

        if (customButton != null)
        {
            customButton.NormalisePosition();
        }
    }
}
