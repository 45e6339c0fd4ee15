/*
 * Builds and refreshes a fixed-size paper panel that lays out one quest's details, requirements,
 * rewards and a select button. CreateNew attaches the component to a new GameObject, and
 * PopulatePanel builds every permanent label and button. RefreshPanel then hides all of them and
 * re-shows only the rows the current quest needs, walking a y cursor down the panel so each shown
 * row sits under the one before. The dungeon, class and race button lists are pools that grow on
 * demand and are reused on later refreshes. SetQuestInfo swaps the quest and triggers a refresh,
 * which also decides whether the select button is enabled and what click event it carries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestInfoPanel_old : InfoPanelBase
{
    public List<Type> classTypes;
    public List<SpriteBase> classImages;
    /// <summary>
    /// Pooled dungeon icon buttons; RefreshPanel adds entries only when a quest needs more than
    /// have been created, and hides the rest.
    /// </summary>
    public List<ButtonBase> dungeonButtons;
    /// <summary>
    /// Shared by both class-display branches in RefreshPanel, so its entries may show required
    /// classes or minimum-class-count slots depending on the quest.
    /// </summary>
    public List<ButtonBase> classButtons;
    public TextMeshBase detailDungeonText;
    public TextMeshBase detailClassText;
    public List<ButtonBase> raceButtons;
    public TextMeshBase detailRaceText;
    public ButtonBase itemButton;
    public TextMeshBase detailItemText;
    public ButtonBase accoladeButton;
    public TextMeshBase detailBadgeText;
    public ButtonBase customButton;
    public TextMeshBase detailCustomText;
    /// <summary>
    /// Quest currently shown; while null, RefreshPanel leaves all labels and buttons exactly as
    /// they were.
    /// </summary>
    public QuestBase quest;
    public ButtonBase menuButton;
    public ButtonBase rewardGold;
    public ButtonBase rewardItem;
    public ButtonBase rewardClass;
    public ButtonBase rewardDungeon;
    public PaperTextButton selectButton;
    public TextMeshBase questName;
    public TextMeshBase questDesc;
    public TextMeshBase rewardText;
    public TextMeshBase instructionText;

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        // Sets the removal policy to Never so this panel object stays in place, and later
        // SetQuestInfo calls refresh it rather than rebuilding it.
        RemoveOn = RemoveOnEnum.Never;
    }

    public static QuestInfoPanel_old CreateNew()
    {
        GameObject gameObject = new GameObject();

        // Attaches the panel as a component on a fresh, empty GameObject; the cast is safe because
        // the requested type is this class.
        QuestInfoPanel_old result = (QuestInfoPanel_old)gameObject.AddComponent(typeof(QuestInfoPanel_old));

        // PopulatePanel has to run first because RefreshPanel dereferences the labels and buttons
        // it creates; with no quest set yet, the refresh only runs the base refresh.
        result.PopulatePanel();
        result.RefreshPanel();

        return result;
    }

    protected override void PopulatePanel()
    {
        // One text colour, applied as DefaultColor to every label below.
        Color color = new Color(0.24f, 0.12f, 0f);

        ClearBackground();

        // The paper background is a third of a unit wider than the panel's Width; the -1/3 x
        // offset below shifts that extra width to the left edge.
        SpriteBase backgroundSprite = SpriteLoader.GetSpriteLoader().CreatePaperSprite(7f + 1f / 3f, 19f, 3);
        AddChild(backgroundSprite);
        backgroundSprite.transform.localPosition = new Vector3(-0.33333333f, 0, 0.1f);

        // Height and Width set here are the frame every later position is measured against, with y
        // increasing upward from 0 to 19.
        Height = 19;
        Width = 6f + 2f / 3f;

        transform.localPosition = new Vector3(20, 0, 0);

        float margin = 0.2f;

        menuButton = PaperTextButton.CreateNew(6f + 2f / 3f, 1f, "Menu", 2);
        AddChild(menuButton);
        // Placed at y = Height, so the menu button sits on the panel's top edge, above the quest
        // name.
        menuButton.transform.localPosition = new Vector3(0, Height, -1);
        menuButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMenuEvent), new object[] { });

        questName = TextMeshBase.CreateNew("fonts/PortCred_20");
        questName.DefaultColor = color;
        AddChild(questName);
        questName.Text = "Quest Name";
        questName.Width = 5.5f;
        // Centres the label horizontally: with Width about 6.667 and label width 5.5 the x is
        // about 0.583; y starts one margin below the top.
        questName.transform.localPosition = new Vector3(Width / 2 - questName.Width / 2, Height - margin, -0.1f);

        questDesc = TextMeshBase.CreateNew("fonts/Arial 24");
        questDesc.DefaultColor = color;
        AddChild(questDesc);
        questDesc.Text = "Dungeon Description";
        questDesc.Width = Width - margin;
        // Each label's y is the previous label's y minus its Height and a margin, which stacks
        // them downward.
        questDesc.transform.localPosition = new Vector3(Width / 2 - questDesc.Width / 2, questName.transform.localPosition.y - questName.Height - margin, -0.1f);

        instructionText = TextMeshBase.CreateNew("fonts/PortCred_16");
        instructionText.DefaultColor = color;
        AddChild(instructionText);
        instructionText.Text = "Details";
        instructionText.Width = 5.5f;
        instructionText.transform.localPosition = new Vector3(margin + margin, questDesc.transform.localPosition.y - questDesc.Height - margin, -0.1f);


        // The detail labels and their positions set in this method are only starting values;
        // RefreshPanel hides them all and re-places each one it shows.
        detailClassText = TextMeshBase.CreateNew("fonts/PortCred_16");
        detailClassText.DefaultColor = color;
        AddChild(detailClassText);
        detailClassText.Text = "Using";
        detailClassText.Width = 5.5f;
        detailClassText.transform.localPosition = new Vector3(margin + margin, instructionText.transform.localPosition.y - instructionText.Height - margin, -0.1f);

        // Starts empty; RefreshPanel creates class buttons lazily as quests need them.
        classButtons = new List<ButtonBase>();


        detailDungeonText = TextMeshBase.CreateNew("fonts/PortCred_16");
        detailDungeonText.DefaultColor = color;
        AddChild(detailDungeonText);
        detailDungeonText.Text = "Defeat";
        detailDungeonText.Width = 5.5f;
        detailDungeonText.transform.localPosition = new Vector3(margin + margin, detailClassText.transform.localPosition.y - detailClassText.Height - margin, -0.1f);

        dungeonButtons = new List<ButtonBase>();

        detailRaceText = TextMeshBase.CreateNew("fonts/PortCred_16");
        detailRaceText.DefaultColor = color;
        AddChild(detailRaceText);
        detailRaceText.Text = "and";
        detailRaceText.Width = 5.5f;
        // Uses the same y as the class label; overlapping start positions are harmless since
        // RefreshPanel re-places every label it shows.
        detailRaceText.transform.localPosition = new Vector3(margin + margin, instructionText.transform.localPosition.y - instructionText.Height - margin, -0.1f);

        raceButtons = new List<ButtonBase>();


        detailItemText = TextMeshBase.CreateNew("fonts/PortCred_16");
        detailItemText.DefaultColor = color;
        AddChild(detailItemText);
        detailItemText.Text = "Retrieve";
        detailItemText.Width = 5.5f;
        detailItemText.transform.localPosition = new Vector3(margin + margin, instructionText.transform.localPosition.y - instructionText.Height - margin, -0.1f);

        // Created with a blank sprite so the field is never null; RefreshPanel swaps in the quest
        // item's sprite.
        itemButton = ButtonBase.CreateNew(1.0f, 1.0f, SpriteLoader.GetSpriteLoader().CreateBlankSprite(1.0f, 1.0f, false), null, null);
        AddChild(itemButton);
        // Subtracting the button's own Height puts its top edge one margin below the label above
        // it.
        itemButton.transform.localPosition = new Vector3(margin + margin, detailItemText.transform.localPosition.y - detailItemText.Height - margin - itemButton.Height, -0.1f);


        detailBadgeText = TextMeshBase.CreateNew("fonts/PortCred_16");
        detailBadgeText.DefaultColor = color;
        AddChild(detailBadgeText);
        detailBadgeText.Text = "Achieve";
        detailBadgeText.Width = 5.5f;
        detailBadgeText.transform.localPosition = new Vector3(margin + margin, instructionText.transform.localPosition.y - instructionText.Height - margin, -0.1f);

        accoladeButton = ButtonBase.CreateNew(1.0f, 1.0f, SpriteLoader.GetSpriteLoader().CreateBlankSprite(1.0f, 1.0f, false), null, null);
        AddChild(accoladeButton);
        accoladeButton.transform.localPosition = new Vector3(margin + margin, detailBadgeText.transform.localPosition.y - detailBadgeText.Height - margin - accoladeButton.Height, -0.1f);

        detailCustomText = TextMeshBase.CreateNew("fonts/PortCred_16");
        detailCustomText.DefaultColor = color;
        AddChild(detailCustomText);
        detailCustomText.Text = "Do";
        detailCustomText.Width = 5.5f;
        detailCustomText.transform.localPosition = new Vector3(margin + margin, instructionText.transform.localPosition.y - instructionText.Height - margin, -0.1f);

        customButton = ButtonBase.CreateNew(1.0f, 1.0f, SpriteLoader.GetSpriteLoader().CreateBlankSprite(1.0f, 1.0f, false), null, null);
        AddChild(customButton);
        customButton.transform.localPosition = new Vector3(margin + margin, detailCustomText.transform.localPosition.y - detailCustomText.Height - margin - customButton.Height, -0.1f);

        rewardText = TextMeshBase.CreateNew("fonts/PortCred_16");
        rewardText.DefaultColor = color;
        AddChild(rewardText);
        rewardText.Text = "Rewards";
        // The rewards header is pinned at y 5 rather than following the detail rows.
        rewardText.transform.localPosition = new Vector3(Width / 2 - rewardText.Width / 2, 5, -0.1f);

        //BUTTONS
        SpriteBase gold = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3073, 1.0f, 1.0f);
        rewardGold = ButtonBase.CreateNew(1.0f, 1.0f, gold);
        AddChild(rewardGold);
        // The four reward icons share one row, spaced by a fifth of the inner width: (6.667 - 0.4)
        // / 5 ≈ 1.253, so slot 1 is at about 0.953 and slot 4 at about 4.713.
        rewardGold.transform.localPosition = new Vector3((Width - margin - margin) / 5f * 1f - 0.5f + margin, rewardText.transform.localPosition.y - 1f - rewardText.Height - margin, -0.1f);
        // These tooltips are defaults; RefreshPanel overwrites the gold and item ones with
        // quest-specific text when it shows those buttons.
        rewardGold.ToolTip = "Gold";

        SpriteBase item = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3086, 1.0f, 1.0f);
        rewardItem = ButtonBase.CreateNew(1.0f, 1.0f, item);
        AddChild(rewardItem);
        rewardItem.transform.localPosition = new Vector3((Width - margin - margin) / 5f * 2 - 0.5f + margin, rewardText.transform.localPosition.y - 1f - rewardText.Height - margin, -0.1f);
        rewardItem.ToolTip = "Item";

        SpriteBase song = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(22528, 1.0f, 1.0f);
        rewardClass = ButtonBase.CreateNew(1.0f, 1.0f, song);
        AddChild(rewardClass);
        rewardClass.transform.localPosition = new Vector3((Width - margin - margin) / 5f * 3 - 0.5f + margin, rewardText.transform.localPosition.y - 1f - rewardText.Height - margin, -0.1f);
        rewardClass.ToolTip = "Class";

        SpriteBase dungeon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21504, 1.0f, 1.0f);
        rewardDungeon = ButtonBase.CreateNew(1.0f, 1.0f, song);
        AddChild(rewardDungeon);
        rewardDungeon.transform.localPosition = new Vector3((Width - margin - margin) / 5f * 4 - 0.5f + margin, rewardText.transform.localPosition.y - 1f - rewardText.Height - margin, -0.1f);
        rewardDungeon.ToolTip = "Dungeon";

        //SELECT/CHOOSE
        selectButton = PaperTextButton.CreateNew(Width, 1, textManager.GetText("Kingdom_quest_selectDungeon"));
        AddChild(selectButton);
        selectButton.transform.localPosition = new Vector3(0, margin, -0.2f);
    }

    public override void RefreshPanel()
    {
        // The base refresh runs first, then this override rebuilds the quest-specific layout.
        base.RefreshPanel();

        float margin = 0.2f;

        // Running vertical cursor: each shown row is placed at y, and then y moves below that row
        // and its buttons.
        float y = 0f;
        if (quest != null)
        {
            questName.Text = quest.Name;
            questName.transform.localPosition = new Vector3(Width / 2 - questName.Width / 2, Height - margin, -0.1f);

            questDesc.Text = quest.Description;
            questDesc.transform.localPosition = new Vector3(0, questName.transform.localPosition.y - questName.Height - margin, -0.1f);

            instructionText.transform.localPosition = new Vector3(margin + margin, questDesc.transform.localPosition.y - questDesc.Height - margin, -0.1f);
            instructionText.Visible = false;

            // Every pooled button is disabled, hidden and moved to z 50, so entries left over from
            // a quest with more icons don't show or take clicks.
            foreach (ButtonBase button in dungeonButtons)
            {
                button.ButtonEnabled = false;
                button.Visible = false;
                button.transform.localPosition = new Vector3(0, 0, 50);
            }

            foreach (ButtonBase button in classButtons)
            {
                button.ButtonEnabled = false;
                button.Visible = false;
                button.transform.localPosition = new Vector3(0, 0, 50);
            }

            foreach (ButtonBase button in raceButtons)
            {
                button.ButtonEnabled = false;
                button.Visible = false;
                button.transform.localPosition = new Vector3(0, 0, 50);
            }

            itemButton.ButtonEnabled = false;
            itemButton.Visible = false;
            itemButton.transform.localPosition = new Vector3(0, 0, 50);


            accoladeButton.ButtonEnabled = false;
            accoladeButton.Visible = false;
            accoladeButton.transform.localPosition = new Vector3(0, 0, 50);

            customButton.ButtonEnabled = false;
            customButton.Visible = false;
            customButton.transform.localPosition = new Vector3(0, 0, 50);

            // All detail labels start hidden; each section below shows only its own label, and
            // only when it has something to display.
            detailDungeonText.Visible = false;
            detailClassText.Visible = false;
            detailRaceText.Visible = false;
            detailItemText.Visible = false;
            detailBadgeText.Visible = false;
            detailCustomText.Visible = false;

            // Each as-cast yields null when the quest is not of that kind, which the class and
            // dungeon wording checks below rely on.
            VictoryQuestBase vquest = quest as VictoryQuestBase;
            AccoladeQuestBase aquest = quest as AccoladeQuestBase;
            ItemQuestBase iquest = quest as ItemQuestBase;

            y = instructionText.transform.localPosition.y - instructionText.Height - margin;

            // The required dungeon types are the keys of DungeonList plus the single Dungeon field
            // when it is set; an empty result hides the dungeon row and later disables the select
            // button.
            List<Type> dungeonTypes = new List<Type>(quest.DungeonList.Keys);
            if (quest.Dungeon != null)
            {
                dungeonTypes.Add(quest.Dungeon);
            }

            if (dungeonTypes.Count > 0)
            {
                detailDungeonText.Visible = true;
                detailDungeonText.transform.localPosition = new Vector3(0, y, -0.1f);
                y = detailDungeonText.transform.localPosition.y - detailDungeonText.Height - margin;

                // Victory and accolade quests use the victory wording; every other quest kind uses
                // the explore wording.
                if (vquest != null || aquest != null)
                    detailDungeonText.Text = textManager.GetText("Kingdom_quest_Victory_dungeon");
                else
                {
                    detailDungeonText.Text = textManager.GetText("Kingdom_quest_Explore_dungeon");
                }

                // count advances only when a type matches a dungeon building the kingdom has, so
                // unmatched types leave no gap in the row.
                int count = 0;
                foreach (Type type in dungeonTypes)
                {
                    DungeonBuildingBase dungeon = null;
                    // Linear search of the kingdom's dungeon buildings; the first building whose
                    // DungeonType equals the required type is used.
                    foreach (DungeonBuildingBase dungeonBuilding in KingdomManager.kingdom.Dungeons)
                    {
                        if (dungeonBuilding.DungeonType == type)
                        {
                            dungeon = dungeonBuilding;
                            break;
                        }

                    }

                    // Grows the pool by exactly one when this slot index has no button yet; the
                    // new button is parented to the panel so it moves with it.
                    if (count >= dungeonButtons.Count)
                    {
                        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21504, 1.0f, 1.0f);

                        dungeonButtons.Add(ButtonBase.CreateNew(1.0f, 1.0f, sprite));
                        AddChild(dungeonButtons[count]);
                    }

                    if (dungeon != null)
                    {
                        dungeonButtons[count].ToolTip = string.Empty;

                        // Easy is the default; the switch replaces it for Normal, Hard and
                        // Vicious, so any other rating also shows as Easy.
                        string difficultyString = TextManager.getTextManager().GetText("Dungeon_DifficultyEasy");
                        switch (dungeon.Dungeon.DifficultyRating)
                        {
                            case Difficulty.Normal:
                                difficultyString = TextManager.getTextManager().GetText("Dungeon_DifficultyNormal");
                                break;
                            case Difficulty.Hard:
                                difficultyString = TextManager.getTextManager().GetText("Dungeon_DifficultyHard");
                                break;
                            case Difficulty.Vicious:
                                difficultyString = TextManager.getTextManager().GetText("Dungeon_DifficultyVicious");
                                break;
                        }
                        dungeonButtons[count].ToolTip = dungeon.Name + "\n" + difficultyString;
                        dungeonButtons[count].ButtonEnabled = true;
                        dungeonButtons[count].Visible = true;
                        // Buttons run right from the label, 1.2 units apart (width 1 plus margin):
                        // with the label at x 0 and width 5.5, count 0 is at x 5.7 and count 1 at
                        // 6.9; y centres the button on the label's midline.
                        dungeonButtons[count].transform.localPosition = new Vector3(detailDungeonText.transform.localPosition.x + detailDungeonText.Width + margin + ((1f + margin) * count), detailDungeonText.transform.localPosition.y - (detailDungeonText.Height / 2) - (dungeonButtons[count].Height / 2), -0.1f);
                        count++;
                    }
                }

                // All dungeon buttons share one row, so the cursor drops to just below the first
                // one.
                if (count > 0)
                {
                    y = dungeonButtons[0].transform.localPosition.y - margin;
                }
            }

            if (quest.raceList.Count > 0)
            {
                // If any listed race is in the kingdom's restricted list, the whole race row stays
                // hidden.
                bool restricted = false;
                foreach (Type type in quest.raceList)
                {
                    if (KingdomManager.kingdom.RestrictedRaceClassList.Contains(type))
                    {
                        restricted = true;
                        break;
                    }
                }
                if (!restricted)
                {
                    detailRaceText.Visible = true;
                    detailRaceText.transform.localPosition = new Vector3(0, y, -0.1f);
                    detailRaceText.Text = textManager.GetText("Kingdom_quest_Race_dungeon");
                    y = detailRaceText.transform.localPosition.y - detailRaceText.Height - margin;

                    int count = 0;
                    foreach (Type type in quest.raceList)
                    {
                        bool imageFlipped = false;
                        // Builds a throwaway race instance, passing false to its constructor, only
                        // to read its sprite number and name.
                        PlayerRace race = (PlayerRace)InstanceBuilder.Build(type, new object[] { false });
                        SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(race.SpriteNum, 1.0f, 1.0f);

                        // A newly created button already has the right sprite, so imageFlipped
                        // marks it and the SetSprites call below is skipped; reused buttons get
                        // their sprite replaced.
                        if (count >= raceButtons.Count)
                        {
                            raceButtons.Add(ButtonBase.CreateNew(1.0f, 1.0f, sprite));
                            AddChild(raceButtons[count]);
                            imageFlipped = true;
                        }
                        if (!imageFlipped)
                        {
                            raceButtons[count].SetSprites(sprite);
                        }

                        raceButtons[count].ButtonEnabled = true;
                        raceButtons[count].Visible = true;
                        raceButtons[count].ToolTip = race.Name;

                        raceButtons[count].transform.localPosition = new Vector3(detailRaceText.transform.localPosition.x + detailRaceText.Width + margin + ((1f + margin) * count), detailRaceText.transform.localPosition.y - (detailRaceText.Height / 2) - (raceButtons[count].Height / 2), -0.1f);
                        count++;
                    }

                    // Checks the pool size, not how many were shown; because the race list is
                    // non-empty here, slot 0 has just been placed on this row.
                    if (raceButtons.Count > 0)
                    {
                        y = raceButtons[0].transform.localPosition.y - margin;
                    }
                }

            }
            else
            {
                PlayerRace race = new RaceHuman(false);
            }

            if (quest.classList.Count > 0)
            {
                detailClassText.Visible = true;
                detailClassText.transform.localPosition = new Vector3(0, y, -0.1f);
                detailClassText.Text = textManager.GetText("Kingdom_quest_Class_dungeon");
                y = detailClassText.transform.localPosition.y - detailClassText.Height - margin;

                // Class viability is checked only against the first required dungeon; with no
                // dungeon types the list is empty and every class button shows disabled.
                List<Type> classTypeList = dungeonTypes.Count > 0 ? KingdomManager.questManager.GetViableClasses(quest, dungeonTypes[0]) : new List<Type>();

                int count = 0;
                foreach (Type type in quest.classList)
                {
                    bool imageFlipped = false;
                    PlayerClass pclass = (PlayerClass)InstanceBuilder.Build(type);
                    SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(pclass.SpriteNumber, 1.0f, 1.0f);

                    if (count >= classButtons.Count)
                    {
                        classButtons.Add(ButtonBase.CreateNew(1.0f, 1.0f, sprite));
                        AddChild(classButtons[count]);
                        imageFlipped = true;
                    }
                    if (!imageFlipped)
                    {
                        classButtons[count].SetSprites(sprite);
                    }

                    // Every required class is shown, but only classes viable for that dungeon get
                    // an enabled button.
                    if (classTypeList.Contains(type))
                    {
                        classButtons[count].ButtonEnabled = true;
                    }
                    else
                    {
                        classButtons[count].ButtonEnabled = false;
                    }
                    classButtons[count].Visible = true;
                    classButtons[count].ToolTip = pclass.Name;

                    classButtons[count].transform.localPosition = new Vector3(detailClassText.transform.localPosition.x + detailClassText.Width + margin + ((1f + margin) * count), detailClassText.transform.localPosition.y - (detailClassText.Height / 2) - (classButtons[count].Height / 2), -0.1f);
                    count++;
                }

                if (classButtons.Count > 0)
                {
                    y = classButtons[0].transform.localPosition.y - margin;
                }
            }
            else if (vquest != null && vquest.minClassCount > 1)
            {
                // Reached only for a victory quest with no explicit class list that needs more
                // than one distinct class; the row shows one slot per required class.
                detailClassText.Visible = true;
                detailClassText.transform.localPosition = new Vector3(0, y, -0.1f);
                detailClassText.Text = textManager.GetText("Kingdom_quest_Class_dungeon");
                y = detailClassText.transform.localPosition.y - detailClassText.Height - margin;
                List<Type> savedClasses = new List<Type>();

                foreach (Type type in dungeonTypes)
                {
                    DungeonBuildingBase dungeon = null;
                    foreach (DungeonBuildingBase dungeonBuilding in KingdomManager.kingdom.Dungeons)
                    {
                        if (dungeonBuilding.DungeonType == type)
                        {
                            dungeon = dungeonBuilding;
                            break;
                        }
                    }
                    if (dungeon != null)
                    {
                        // Collects each distinct class that has a run in any required dungeon with
                        // both Victory and Escape set; those fill the first slots.
                        foreach (DungeonRunSaveData data in dungeon.DungeonRuns)
                        {
                            if (data.Victory && data.Escape)
                            {
                                if (!savedClasses.Contains(data.Class.Type))
                                    savedClasses.Add(data.Class.Type);
                            }
                        }
                    }

                }

                for (int i = 0; i < vquest.minClassCount; i++)
                {
                    string name = string.Empty;
                    bool enabled = false;
                    SpriteBase sprite;
                    // Example: minClassCount 3 with one saved class gives slot 0 that class,
                    // disabled, and slots 1 and 2 the any-class placeholder, enabled.
                    if (i >= savedClasses.Count)
                    {
                        sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(23557, 1.0f, 1.0f);
                        name = textManager.GetText("Kingdom_quest_AnyClass_dungeon");
                        enabled = true;
                    }
                    else
                    {
                        PlayerClass pclass = (PlayerClass)InstanceBuilder.Build(savedClasses[i]);
                        sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(pclass.SpriteNumber, 1.0f, 1.0f);
                        name = pclass.Name;
                        enabled = false;
                    }

                    // Unlike the branches above, this one always calls SetSprites on reused
                    // buttons and indexes the pool by slot number i directly.
                    if (i >= classButtons.Count)
                    {
                        classButtons.Add(ButtonBase.CreateNew(1.0f, 1.0f, sprite));
                        AddChild(classButtons[i]);
                    }
                    else
                    {
                        classButtons[i].SetSprites(sprite);
                    }

                    classButtons[i].ButtonEnabled = enabled;
                    classButtons[i].Visible = true;
                    classButtons[i].ToolTip = name;

                    classButtons[i].transform.localPosition = new Vector3(detailClassText.transform.localPosition.x + detailClassText.Width + margin + ((1f + margin) * i), detailClassText.transform.localPosition.y - (detailClassText.Height / 2) - (classButtons[i].Height / 2), -0.1f);
                }

                if (classButtons.Count > 0)
                {
                    y = classButtons[0].transform.localPosition.y - margin;
                }
            }

            if (quest.Accolade != null)
            {
                detailBadgeText.Visible = true;
                detailBadgeText.transform.localPosition = new Vector3(0, y, -0.1f);
                detailBadgeText.Text = textManager.GetText("Kingdom_quest_Badge_dungeon");
                y = detailBadgeText.transform.localPosition.y - detailBadgeText.Height - margin;

                // Builds an accolade instance from the quest's type only to read its sprite, name
                // and description for the button.
                AccoladeBase accolade = (AccoladeBase)InstanceBuilder.Build(quest.Accolade);
                SpriteBase sprite = accolade.GetSprite();
                // accoladeButton is created in PopulatePanel, so this null branch only matters if
                // that field was cleared elsewhere.
                if (accoladeButton == null)
                {
                    accoladeButton = ButtonBase.CreateNew(1.0f, 1.0f, sprite);
                    AddChild(accoladeButton);
                }
                else
                {
                    accoladeButton.SetSprites(sprite);
                }

                accoladeButton.ButtonEnabled = true;
                accoladeButton.Visible = true;
                accoladeButton.ToolTip = accolade.Name + "\n" + accolade.Description;
                accoladeButton.transform.localPosition = new Vector3(detailBadgeText.transform.localPosition.x + detailBadgeText.Width + margin, detailBadgeText.transform.localPosition.y - (detailBadgeText.Height / 2) - (accoladeButton.Height / 2), -0.1f);
                // Single-button rows move the cursor to one margin below that button.
                y = accoladeButton.transform.localPosition.y - margin;
            }

            if (quest.Item != null)
            {
                detailItemText.Visible = true;
                detailItemText.transform.localPosition = new Vector3(0, y, -0.1f);
                detailItemText.Text = textManager.GetText("Kingdom_quest_Item_dungeon");
                y = detailItemText.transform.localPosition.y - detailItemText.Height - margin;

                // Builds an item instance from the quest's item type to get its sprite and name.
                InventoryItem item = (InventoryItem)InstanceBuilder.Build(quest.Item);
                SpriteBase sprite = item.CreateSprite(1.0f, 1.0f);
                if (itemButton == null)
                {
                    itemButton = ButtonBase.CreateNew(1.0f, 1.0f, sprite);
                    AddChild(itemButton);
                }
                else
                {
                    itemButton.SetSprites(sprite);
                }

                itemButton.ButtonEnabled = true;
                itemButton.Visible = true;
                itemButton.ToolTip = item.Name;
                itemButton.transform.localPosition = new Vector3(detailItemText.transform.localPosition.x + detailItemText.Width + margin, detailItemText.transform.localPosition.y - (detailItemText.Height / 2) - (itemButton.Height / 2), -0.1f);
                y = itemButton.transform.localPosition.y - margin;
            }

            // The literal "NONE" header means the quest has no custom row; any other header text
            // is shown with the quest's own sprite number and tooltip.
            if (quest.InfoHeader != "NONE")
            {
                detailCustomText.Visible = true;
                detailCustomText.transform.localPosition = new Vector3(0, y, -0.1f);
                detailCustomText.Text = quest.InfoHeader;
                y = detailCustomText.transform.localPosition.y - detailCustomText.Height - margin;

                SpriteBase sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(quest.InfoSpriteNum, 1.0f, 1.0f);
                if (customButton == null)
                {
                    customButton = ButtonBase.CreateNew(1.0f, 1.0f, sprite);
                    AddChild(customButton);
                }
                else
                {
                    customButton.SetSprites(sprite);
                }

                customButton.ButtonEnabled = true;
                customButton.Visible = true;
                customButton.ToolTip = quest.InfoTooltip;
                customButton.transform.localPosition = new Vector3(detailCustomText.transform.localPosition.x + detailCustomText.Width + margin, detailCustomText.transform.localPosition.y - (detailCustomText.Height / 2) - (customButton.Height / 2), -0.1f);
                y = customButton.transform.localPosition.y - margin;
            }

            // All four reward buttons are hidden first, so a quest shows only the rewards it
            // actually sets.
            rewardGold.ButtonEnabled = false;
            rewardGold.Visible = false;
            rewardItem.ButtonEnabled = false;
            rewardItem.Visible = false;
            rewardClass.ButtonEnabled = false;
            rewardClass.Visible = false;
            rewardDungeon.ButtonEnabled = false;
            rewardDungeon.Visible = false;

            // Gold appears only for a positive reward; the tooltip is the amount followed by "
            // gold".
            if (quest.Reward > 0)
            {
                rewardGold.ButtonEnabled = true;
                rewardGold.Visible = true;
                rewardGold.ToolTip = quest.Reward + " gold";
            }

            if (quest.RewardItem != null)
            {
                rewardItem.ButtonEnabled = true;
                rewardItem.Visible = true;
                rewardItem.SetSprites(quest.RewardItem.CreateSprite(1.0f, 1.0f));
                rewardItem.ToolTip = quest.RewardItem.Name;
            }

            // A non-zero custom sprite number shows a custom reward on the fourth reward slot,
            // with the quest's tooltip text.
            if (quest.CustomRewardSpriteNum != 0)
            {
                rewardDungeon.ButtonEnabled = true;
                rewardDungeon.Visible = true;
                rewardDungeon.SetSprites(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(quest.CustomRewardSpriteNum, 1.0f, 1.0f));
                rewardDungeon.ToolTip = quest.CustomRewardTooltip;
            }

            // Race requirement: met when any building lists any required race in RaceTypes or as a
            // key of RaceClassTypes; a quest with no races passes.
            bool raceReqsMet = false;

            if (quest.raceList.Count > 0)
            {
                foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
                {
                    // break leaves only this inner loop, but once the flag is true nothing resets
                    // it, so later buildings cannot undo the result.
                    foreach (Type type in quest.raceList)
                    {
                        if (building.RaceTypes.Contains(type))
                        {
                            raceReqsMet = true;
                            break;
                        }
                        if (building.RaceClassTypes.ContainsKey(type))
                        {
                            raceReqsMet = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                raceReqsMet = true;
            }
            bool classReqsMet = false;
            if (quest.classList.Count > 0)
            {
                // Class requirement: takes the first viable dungeon, and if it is null it falls
                // back to checking the quest's whole class list.
                Type viableDungeon = KingdomManager.questManager.GetViableDungeons(quest)[0];
                List<Type> viableClasses;
                if (viableDungeon != null)
                {
                    viableClasses = KingdomManager.questManager.GetViableClasses(quest, viableDungeon);
                }
                else
                {
                    viableClasses = quest.classList;
                }


                // Met when any building has a viable class in ClassTypes or as a value of
                // RaceClassTypes, mirroring the race check, which uses keys.
                foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
                {
                    foreach (Type type in viableClasses)
                    {
                        if (building.ClassTypes.Contains(type))
                        {
                            classReqsMet = true;
                            break;
                        }
                        if (building.RaceClassTypes.ContainsValue(type))
                        {
                            classReqsMet = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                classReqsMet = true;
            }

            // Clearing the old events first keeps repeated refreshes from stacking several click
            // handlers on the button.
            selectButton.ClearAllEvents();
            if (raceReqsMet && classReqsMet)
            {
                // The click event carries the quest object and its name as arguments.
                selectButton.AddEvent(MouseEventType.mouseClick, typeof(SetQuestEvent), new object[] { quest, quest.Name });
                selectButton.ButtonEnabled = true;
            }
            else
            {
                selectButton.ButtonEnabled = false;
            }

            // This runs after the requirement checks, so a quest with no dungeon types is never
            // selectable, even though the click event may still be attached.
            if (dungeonTypes.Count <= 0)
            {
                selectButton.ButtonEnabled = false;
            }
        }
    }

    /// <summary>
    /// Sets the quest, then redraws at once; passing null leaves the previous quest's layout on
    /// screen because RefreshPanel skips all work for a null quest.
    /// </summary>
    public void SetQuestInfo(QuestBase _quest)
    {
        quest = _quest;
        RefreshPanel();
    }
}
