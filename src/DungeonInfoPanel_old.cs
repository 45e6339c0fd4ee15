/*
 * Builds and refreshes a side panel that describes one dungeon building: its name, description,
 * difficulty pips, bosses, relevant quests, a class-victory grid, a badge grid, completion figures
 * and a select button. CreateNew makes the component, then PopulatePanel creates every fixed
 * widget once and lays them out top-down from Height. RefreshPanel rewrites that content from
 * dungeonBuilding, which SetDungeonInfo assigns before refreshing. Difficulty pips and quest rows
 * are pooled across refreshes, while boss buttons are rebuilt each time. The showBadges flag
 * decides which of the two overlapping grids is left in view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DungeonInfoPanel_old : InfoPanelBase
{
    /// <summary>
    /// Parallel to classImages: entry i is the class whose icon is classImages[i], so RefreshPanel
    /// can test ClassVictories by index.
    /// </summary>
    public List<Type> classTypes;
    public List<ButtonBase> classImages;
    /// <summary>
    /// Parent of the class icons, so the whole grid can be moved aside as one when badges are
    /// shown.
    /// </summary>
    public DDGameObject classHolder;
    /// <summary>
    /// Parallel to accoladeButtons by index; each entry's FlagEnum is tested against the building's
    /// accolade victories.
    /// </summary>
    public List<AccoladeBase> accoladeTypes;
    public List<ButtonBase> accoladeButtons;
    /// <summary>
    /// Pooled pips; RefreshPanel grows or trims this list to hold the difficulty rating's integer
    /// value plus one buttons.
    /// </summary>
    public List<ButtonBase> difficultyButtons;
    /// <summary>
    /// Destroyed and recreated on every refresh, one per fixed boss plus any random placeholder.
    /// </summary>
    public List<ButtonBase> bossButtons;
    public DDGameObject badgeHolder;
    /// <summary>
    /// Pooled quest rows, kept the same length as questNames; rows beyond the current quest count
    /// are hidden rather than destroyed.
    /// </summary>
    public List<ButtonBase> questButtons;
    public List<TextMeshBase> questNames;
    public DungeonBuildingBase dungeonBuilding;
    public ButtonBase menuButton;
    public PaperTextButton selectButton;
    public PaperTextButton classCompletionButton;
    public PaperTextButton badgeCompletionButton;
    public TextMeshBase dungeonName;
    public TextMeshBase dungeonDesc;
    public TextMeshBase dungeonDifficulty;
    public TextMeshBase classText;
    public TextMeshBase accoladeText;
    public TextMeshBase bossText;
    public TextMeshBase questText;
    public TextMeshBase completionText;
    /// <summary>
    /// When true RefreshPanel keeps the badge grid in view and moves the class grid aside; when
    /// false the reverse.
    /// </summary>
    public bool showBadges;

    protected override void SetupDDGameObject()
    {
        // Base setup runs first so the RemoveOn value set after it is not overwritten.
        base.SetupDDGameObject();
        RemoveOn = RemoveOnEnum.Never;
    }

    public static DungeonInfoPanel_old CreateNew()
    {
        // Builds the panel on a fresh GameObject; widgets must exist before RefreshPanel touches
        // them, hence populate then refresh. With dungeonBuilding still null the refresh only runs
        // the base refresh.
        GameObject gameObject = new GameObject();
        DungeonInfoPanel_old panel = (DungeonInfoPanel_old)gameObject.AddComponent(typeof(DungeonInfoPanel_old));
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        // One dark brown shared by every label on the panel.
        Color clr = new Color(0.24f, 0.12f, 0f);
        ClearBackground();
        // The paper backing is wider than Width and shifted left by a third of a unit, so it
        // overhangs the content area on both sides.
        SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().CreatePaperSprite(7.3333335f, 19f, 2);
        AddChild(spriteBase);
        spriteBase.transform.localPosition = new Vector3(-0.33333334f, 0f, 0.1f);
        Height = 19f;
        Width = 6.6666665f;
        // Places the whole panel 20 units right of its parent's origin.
        base.transform.localPosition = new Vector3(20f, 0f, 0f);
        float spacing = 0.2f;
        menuButton = PaperTextButton.CreateNew(6.6666665f, 1f, "Menu", 2);
        AddChild(menuButton);
        // The menu button sits at y equal to Height, above the top of the content, and nearer the
        // camera at z -1.
        menuButton.transform.localPosition = new Vector3(0f, Height, -1f);
        menuButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMenuEvent));
        dungeonName = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(dungeonName);
        dungeonName.DefaultColor = clr;
        dungeonName.Text = "Dungeon Name";
        dungeonName.Width = Width;
        // Text widgets are laid out top-down: each label's y is the previous one's y minus its
        // height minus spacing, so a taller description pushes everything below it down.
        dungeonName.transform.localPosition = new Vector3(Width / 2f - dungeonName.Width / 2f, Height - spacing, -0.1f);
        dungeonDesc = TextMeshBase.CreateNew("fonts/Arial 24");
        dungeonDesc.DefaultColor = clr;
        AddChild(dungeonDesc);
        dungeonDesc.Text = "Dungeon Description";
        dungeonDesc.Width = Width - spacing;
        dungeonDesc.transform.localPosition = new Vector3(Width / 2f - dungeonDesc.Width / 2f, dungeonName.transform.localPosition.y - dungeonName.Height - spacing, -0.1f);
        dungeonDifficulty = TextMeshBase.CreateNew("fonts/PortCred_16");
        dungeonDifficulty.DefaultColor = clr;
        AddChild(dungeonDifficulty);
        dungeonDifficulty.Text = textManager.GetText("Kingdom_map_difficulty");
        dungeonDifficulty.Width = Width;
        dungeonDifficulty.transform.localPosition = new Vector3(0f, dungeonDesc.transform.localPosition.y - dungeonDesc.Height - spacing, -0.1f);
        difficultyButtons = new List<ButtonBase>();
        bossText = TextMeshBase.CreateNew("fonts/PortCred_16");
        bossText.DefaultColor = clr;
        AddChild(bossText);
        bossText.Text = textManager.GetText("Kingdom_map_bosses");
        bossText.Width = 5f;
        bossText.transform.localPosition = new Vector3(0f, dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height - spacing, -0.1f);
        bossButtons = new List<ButtonBase>();
        questText = TextMeshBase.CreateNew("fonts/PortCred_16");
        questText.DefaultColor = clr;
        AddChild(questText);
        questText.Text = textManager.GetText("Kingdom_map_quests");
        questText.Width = Width;
        questText.transform.localPosition = new Vector3(0f, bossText.transform.localPosition.y - bossText.Height - spacing, -0.1f);
        questButtons = new List<ButtonBase>();
        questNames = new List<TextMeshBase>();
        // The two completion buttons split the width in half, left and right of the centre line,
        // at y 7 plus spacing.
        classCompletionButton = PaperTextButton.CreateNew(Width / 2f, 1f, "Classes 0/0", 0, "fonts/DDcalli_15");
        AddChild(classCompletionButton);
        classCompletionButton.transform.localPosition = new Vector3(Width / 2f - classCompletionButton.Width, 7f + spacing, -0.1f);
        // Both buttons raise the same event type and differ only in the final boolean argument,
        // false here and true for the badge button.
        classCompletionButton.AddEvent(MouseEventType.mouseRelease, typeof(SwitchDungeonInfoEvent), false);
        badgeCompletionButton = PaperTextButton.CreateNew(Width / 2f, 1f, "Badges 0/0", 1, "fonts/DDcalli_15");
        AddChild(badgeCompletionButton);
        badgeCompletionButton.transform.localPosition = new Vector3(Width / 2f, 7f + spacing, -0.1f);
        badgeCompletionButton.AddEvent(MouseEventType.mouseRelease, typeof(SwitchDungeonInfoEvent), true);
        completionText = TextMeshBase.CreateNew("fonts/PortCred_16");
        completionText.DefaultColor = clr;
        AddChild(completionText);
        completionText.Text = "Completion: 0%";
        completionText.transform.localPosition = new Vector3(Width / 2f - completionText.Width / 2f, classCompletionButton.transform.localPosition.y + spacing, -0.1f);
        classText = TextMeshBase.CreateNew("fonts/PortCred_16");
        classText.DefaultColor = clr;
        AddChild(classText);
        classText.Text = textManager.GetText("Kingdom_map_classVictory");
        // The class and badge headings share y 7, so the two grids below them are drawn in the
        // same place and only one is kept in view at a time.
        classText.transform.localPosition = new Vector3(Width / 2f - classText.Width / 2f, 7f, -0.1f);
        classImages = new List<ButtonBase>();
        // Every class gets an icon here, whether or not RefreshPanel later shows it.
        classTypes = KingdomObject.GetFullClassList();
        RaceHuman raceHuman = new RaceHuman(false);
        for (int i = 0; i < classTypes.Count; i++)
        {
            // A class instance is built only to read its sprite and name for the icon and tooltip.
            PlayerClass playerClass = (PlayerClass)InstanceBuilder.Build(classTypes[i]);
            ButtonBase buttonBase = ButtonBase.CreateNew(1f, 1f, playerClass.GetSprite(), null, null);
            buttonBase.ToolTip = playerClass.Name;
            classImages.Add(buttonBase);
        }
        // The grid starts one spacing below the class heading and moves down a row height plus
        // spacing after each row.
        float y = classText.transform.localPosition.y - classText.Height - spacing;
        int columns = 5;
        int rows = 4;
        spacing = 0.2f;
        // Icons go into this holder rather than the panel, so shifting the holder moves the whole
        // grid.
        classHolder = DDGameObject.CreateNew(10f, 10f);
        AddChild(classHolder);
        classHolder.transform.localPosition = new Vector3(0f, 0f, 0f);
        for (int j = 0; j < rows; j++)
        {
            // Each row starts two spacings in from the left edge and advances by icon width plus
            // spacing.
            float iconX = spacing + spacing;
            // Row-major fill, with index j times columns plus k; at most 5 by 4, so 20 icons are
            // placed, and a partial last row stops at the list's end. For example, the icon at
            // index 7 sits in row 1, column 2.
            for (int k = 0; k < columns && j * columns + k < classImages.Count; k++)
            {
                classHolder.AddChild(classImages[j * columns + k]);
                classImages[j * columns + k].transform.localPosition = new Vector3(iconX, y - classImages[j * columns + k].Height, -0.1f);
                iconX += classImages[j * columns + k].Width + spacing;
            }
            y -= classImages[j * columns].Height + spacing;
        }
        accoladeText = TextMeshBase.CreateNew("fonts/PortCred_16");
        accoladeText.DefaultColor = clr;
        AddChild(accoladeText);
        accoladeText.Text = textManager.GetText("Kingdom_map_badgeVictory");
        accoladeText.transform.localPosition = new Vector3(Width / 2f - accoladeText.Width / 2f, 7f, -0.1f);
        accoladeButtons = new List<ButtonBase>();
        // As with classes, all accolades get a button; the tooltip adds the description on a
        // second line.
        accoladeTypes = KingdomObject.GetFullAccoladeList();
        for (int l = 0; l < accoladeTypes.Count; l++)
        {
            ButtonBase buttonBase = ButtonBase.CreateNew(1f, 1f, accoladeTypes[l].GetSprite(), null, null);
            buttonBase.ToolTip = accoladeTypes[l].Name + "\n" + accoladeTypes[l].Description;
            accoladeButtons.Add(buttonBase);
        }
        // The badge grid reuses the class heading's y, 7, so both grids start at the same height;
        // it holds up to 5 by 3, so 15 badges are placed.
        y = classText.transform.localPosition.y - classText.Height - spacing;
        columns = 5;
        rows = 3;
        spacing = 0.2f;
        badgeHolder = DDGameObject.CreateNew(10f, 10f);
        AddChild(badgeHolder);
        badgeHolder.transform.localPosition = new Vector3(0f, 0f, 0f);
        for (int m = 0; m < rows; m++)
        {
            float badgeX = spacing + spacing;
            for (int n = 0; n < columns && m * columns + n < accoladeButtons.Count; n++)
            {
                badgeHolder.AddChild(accoladeButtons[m * columns + n]);
                accoladeButtons[m * columns + n].transform.localPosition = new Vector3(badgeX, y - accoladeButtons[m * columns + n].Height, -0.1f);
                badgeX += accoladeButtons[m * columns + n].Width + spacing;
            }
            y -= accoladeButtons[m * columns].Height + spacing;
        }
        selectButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("Kingdom_map_selectDungeon"), 2);
        AddChild(selectButton);
        // Centred: the select button is 4 wide and starts at half the width minus 2.
        selectButton.transform.localPosition = new Vector3(Width / 2f - 2f, 0.2f, -0.2f);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        float spacing = 0.2f;
        // Everything is skipped until a building is assigned, so widgets keep their placeholder
        // text from PopulatePanel.
        if (dungeonBuilding != null)
        {
            dungeonName.Text = dungeonBuilding.Name;
            // Name and description are re-laid out because their heights change with the new text,
            // and every row below is positioned from them.
            dungeonName.transform.localPosition = new Vector3(Width / 2f - dungeonName.Width / 2f, Height - spacing, -0.1f);
            dungeonDesc.Text = dungeonBuilding.Description;
            dungeonDesc.transform.localPosition = new Vector3(Width / 2f - dungeonDesc.Width / 2f, dungeonName.transform.localPosition.y - dungeonName.Height - spacing, -0.1f);
            // Easy text is the default; any rating not matched by the switch keeps it.
            string difficultyTooltip = textManager.GetText("Dungeon_DifficultyEasy");
            switch (dungeonBuilding.Dungeon.DifficultyRating)
            {
                case Difficulty.Normal:
                    difficultyTooltip = textManager.GetText("Dungeon_DifficultyNormal");
                    break;
                case Difficulty.Hard:
                    difficultyTooltip = textManager.GetText("Dungeon_DifficultyHard");
                    break;
                case Difficulty.Vicious:
                    difficultyTooltip = textManager.GetText("Dungeon_DifficultyVicious");
                    break;
            }
            dungeonDifficulty.transform.localPosition = new Vector3(0f, dungeonDesc.transform.localPosition.y - dungeonDesc.Height - spacing - spacing, -0.1f);
            dungeonDifficulty.Visible = true;
            // The bound is re-evaluated on every pass, so the loop both grows and trims the pool.
            // For example, with 4 pips and a rating value of 1, pips 0 and 1 are placed, while
            // pips 2 and 3 are destroyed one by one, because after each removal i is stepped back
            // and the bound shrinks to max(1, count minus 1).
            for (int i = 0; i <= Mathf.Max((int)dungeonBuilding.Dungeon.DifficultyRating, difficultyButtons.Count - 1); i++)
            {
                // Pips are created lazily the first time a higher rating needs them.
                if (i >= difficultyButtons.Count)
                {
                    SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5135, 1f, 1f);
                    ButtonBase buttonBase = ButtonBase.CreateNew(1f, 1f, spriteFromNumber, null, null);
                    AddChild(buttonBase);
                    difficultyButtons.Add(buttonBase);
                }
                // Pips run right from the end of the difficulty label, 0.1 apart, and are
                // vertically centred on the label.
                difficultyButtons[i].transform.localPosition = new Vector3(dungeonDifficulty.transform.localPosition.x + dungeonDifficulty.Width + spacing + i * (difficultyButtons[i].Width + 0.1f), dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height / 2f - difficultyButtons[i].Height / 2f, -0.2f);
                difficultyButtons[i].ToolTip = difficultyTooltip;
                // Removal happens after positioning, so a pip beyond the rating is placed once and
                // then destroyed.
                if (i > (int)dungeonBuilding.Dungeon.DifficultyRating)
                {
                    difficultyButtons[i].Destroy();
                    difficultyButtons.RemoveAt(i);
                    i--;
                }
            }
            // Each section below the description sits two spacings under the one above it.
            bossText.transform.localPosition = new Vector3(0f, dungeonDifficulty.transform.localPosition.y - dungeonDifficulty.Height - spacing - spacing, -0.1f);
            string bossTooltip = string.Empty;
            foreach (ButtonBase bossButton in bossButtons)
            {
                bossButton.Destroy();
            }
            bossButtons.Clear();
            // With no fixed bosses a single random placeholder stands in for the whole list.
            if (dungeonBuilding.Dungeon.BossTypeList.Count == 0)
            {
                bossTooltip = textManager.GetText("Dungeon_BossRandom");
                SpriteBase randomBossSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5135, 1f, 1f);
                ButtonBase randomBossButton = ButtonBase.CreateNew(1f, 1f, randomBossSprite, null, null);
                AddChild(randomBossButton);
                randomBossButton.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width + spacing, bossText.transform.localPosition.y - bossText.Height / 2f - randomBossButton.Height / 2f, -0.2f);
                randomBossButton.ToolTip = bossTooltip;
                bossButtons.Add(randomBossButton);
            }
            else
            {
                int num2 = 0;
                foreach (Type bossType in dungeonBuilding.Dungeon.BossTypeList)
                {
                    // A temporary boss is built only to read its name, drop and sprite, then
                    // killed once its button exists.
                    EnemyBoss enemyBoss = (EnemyBoss)InstanceBuilder.Build(bossType, 10);
                    bossTooltip = enemyBoss.Name;
                    // The trophy name is appended only when the drop item's type has the Trophy
                    // bit set.
                    if (enemyBoss.DropItem != null && (enemyBoss.DropItem.ItemType & InventoryItemType.Trophy) == InventoryItemType.Trophy)
                    {
                        bossTooltip = bossTooltip + "\n(" + enemyBoss.DropItem.Name + ")";
                    }
                    SpriteBase sprite = enemyBoss.GetSprite(1f, 1f);
                    ButtonBase fixedBossButton = ButtonBase.CreateNew(1f, 1f, sprite, null, null);
                    AddChild(fixedBossButton);
                    // Boss buttons line up to the right of the label, with the index num2 times
                    // button width plus spacing as the offset.
                    fixedBossButton.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width + spacing + num2 * (fixedBossButton.Width + spacing), bossText.transform.localPosition.y - bossText.Height / 2f - fixedBossButton.Height / 2f, -0.2f);
                    fixedBossButton.ToolTip = bossTooltip;
                    bossButtons.Add(fixedBossButton);
                    enemyBoss.Kill();
                    num2++;
                }
                // A random placeholder can follow the fixed bosses; it takes the next slot because
                // num2 was advanced per fixed boss.
                if (dungeonBuilding.Dungeon.AddRandom)
                {
                    bossTooltip = textManager.GetText("Dungeon_BossRandom");
                    SpriteBase addedRandomSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(5135, 1f, 1f);
                    ButtonBase addedRandomButton = ButtonBase.CreateNew(1f, 1f, addedRandomSprite, null, null);
                    AddChild(addedRandomButton);
                    addedRandomButton.transform.localPosition = new Vector3(bossText.transform.localPosition.x + bossText.Width + spacing + num2 * (addedRandomButton.Width + spacing), bossText.transform.localPosition.y - bossText.Height / 2f - addedRandomButton.Height / 2f, -0.2f);
                    addedRandomButton.ToolTip = bossTooltip;
                    bossButtons.Add(addedRandomButton);
                }
            }
            bossText.Visible = true;
            // The quest heading starts hidden and is shown only if at least one quest below
            // qualifies.
            questText.Visible = false;
            questText.transform.localPosition = new Vector3(0f, bossText.transform.localPosition.y - bossText.Height - spacing - spacing, -0.1f);
            // Every pooled row is hidden, disabled and pushed back in z first, so rows not reused
            // by this refresh stay out of the way.
            for (int i = 0; i < questNames.Count; i++)
            {
                questButtons[i].transform.localPosition = new Vector3(questButtons[i].transform.localPosition.x, questButtons[i].transform.localPosition.y, 0.1f);
                questButtons[i].ButtonEnabled = false;
                questButtons[i].Visible = false;
                questNames[i].Visible = false;
            }
            // Counts the rows shown; it indexes the pool and sets each row's vertical offset.
            int questRow = 0;
            foreach (QuestBase currentQuest in KingdomManager.questManager.CurrentQuests)
            {
                if (currentQuest.Hidden)
                {
                    continue;
                }
                bool showQuest = false;
                // A quest whose single dungeon is this one is always shown.
                if (currentQuest.Dungeon == dungeonBuilding.DungeonType)
                {
                    showQuest = true;
                }
                // For quests listing several dungeons, the quest is shown here unless its run
                // requirements are already met in this building.
                if (currentQuest.DungeonList.ContainsKey(dungeonBuilding.DungeonType))
                {
                    bool questFinishedHere = false;
                    // Completion is only checked for multi-dungeon victory quests; any other quest
                    // listing this dungeon is shown.
                    if (currentQuest.DungeonList.Count > 1)
                    {
                        VictoryQuestBase victoryQuestBase = currentQuest as VictoryQuestBase;
                        if (victoryQuestBase != null)
                        {
                            bool requiresClass = false;
                            bool requiresRace = false;
                            bool flag5 = false;
                            if (victoryQuestBase.classList.Count > 0)
                            {
                                requiresClass = true;
                            }
                            if (victoryQuestBase.raceList.Count > 0)
                            {
                                requiresRace = true;
                            }
                            // Distinct classes and races from qualifying runs; the quest counts as
                            // finished here once both lists are at least as long as the quest's
                            // requirement lists.
                            List<Type> coveredClasses = new List<Type>();
                            List<Type> coveredRaces = new List<Type>();
                            foreach (DungeonRunSaveData dungeonRun in dungeonBuilding.DungeonRuns)
                            {
                                // flag5 is reset for each run, so only escaping victories that
                                // also pass the class and race filters are counted.
                                flag5 = false;
                                if (dungeonRun.Victory && dungeonRun.Escape)
                                {
                                    flag5 = true;
                                }
                                if (requiresClass && !victoryQuestBase.classList.Contains(dungeonRun.Class.Type))
                                {
                                    flag5 = false;
                                }
                                if (requiresRace && !victoryQuestBase.raceList.Contains(dungeonRun.Race.Type))
                                {
                                    flag5 = false;
                                }
                                if (flag5)
                                {
                                    if (requiresClass && !coveredClasses.Contains(dungeonRun.Class.Type))
                                    {
                                        coveredClasses.Add(dungeonRun.Class.Type);
                                    }
                                    if (requiresRace && !coveredRaces.Contains(dungeonRun.Race.Type))
                                    {
                                        coveredRaces.Add(dungeonRun.Race.Type);
                                    }
                                }
                                // This check runs after each run, so with empty class and race
                                // lists it is met after the first run examined, whatever that
                                // run's outcome; with no runs at all the quest stays shown.
                                if (coveredClasses.Count >= victoryQuestBase.classList.Count && coveredRaces.Count >= victoryQuestBase.raceList.Count)
                                {
                                    questFinishedHere = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (!questFinishedHere)
                    {
                        showQuest = true;
                    }
                }
                if (!showQuest)
                {
                    continue;
                }
                questText.Visible = true;
                // Reuses a pooled row if one exists at this index, otherwise creates a new button
                // and name and appends them so both lists keep the same length.
                if (questButtons.Count > questRow)
                {
                    questButtons[questRow].ButtonEnabled = true;
                    questButtons[questRow].Visible = true;
                    questNames[questRow].Text = currentQuest.Name;
                    questNames[questRow].Visible = true;
                }
                else
                {
                    // The hit area is a 5 by 0.7 rectangle, so the row responds across the width
                    // of its name, not just its small icon.
                    List<Vector3> hitAreaCorners = new List<Vector3>();
                    hitAreaCorners.Add(new Vector3(0f, 0f, 0f));
                    hitAreaCorners.Add(new Vector3(0f, 0.7f, 0f));
                    hitAreaCorners.Add(new Vector3(5f, 0.7f, 0f));
                    hitAreaCorners.Add(new Vector3(5f, 0f, 0f));
                    Mesh mesh = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(hitAreaCorners);
                    ButtonBase newQuestButton = ButtonBase.CreateNew(0.5f, 0.5f, mesh, SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21508, 0.5f, 0.5f), null, null);
                    AddChild(newQuestButton);
                    questButtons.Add(newQuestButton);
                    TextMeshBase textMeshBase = TextMeshBase.CreateNew("fonts/Arial 24");
                    textMeshBase.DefaultColor = questText.DefaultColor;
                    AddChild(textMeshBase);
                    textMeshBase.Text = currentQuest.Name;
                    questNames.Add(textMeshBase);
                }
                // Events are cleared first, so a reused row points only at the quest it now shows.
                questButtons[questRow].ClearAllEvents();
                questButtons[questRow].AddEvent(MouseEventType.mouseClick, typeof(ShowQuestInfoEvent), currentQuest, true, false);
                questButtons[questRow].AddEvent(MouseEventType.mouseOver, typeof(ShowQuestInfoEvent), currentQuest, false, true);
                questButtons[questRow].AddEvent(MouseEventType.mouseOut, typeof(HideExtraInfoEvent));
                // Rows step down by the quest heading's height plus spacing per index; the name
                // sits right of its button, with its y offset by the button's height.
                questButtons[questRow].transform.localPosition = new Vector3(0f, questText.transform.localPosition.y - questText.Height - spacing - questButtons[questRow].Height - questRow * (questText.Height + spacing), -0.1f);
                questNames[questRow].transform.localPosition = new Vector3(questButtons[questRow].transform.localPosition.x + questButtons[questRow].Width + spacing, questText.transform.localPosition.y - questText.Height - spacing - questRow * (questText.Height + spacing), -0.1f);
                questRow++;
            }
            int num4 = 0;
            accoladeText.Visible = true;
            // Accolade victories are bit flags; a badge counts as earned only when all bits of its
            // FlagEnum are present.
            AccoladesEnum accoladeVictories = dungeonBuilding.AccoladeVictories;
            for (int i = 0; i < accoladeTypes.Count; i++)
            {
                accoladeButtons[i].ButtonEnabled = true;
                accoladeButtons[i].Visible = true;
                // Unearned badges are drawn at 20% alpha and earned ones at full white; num4
                // counts the earned ones.
                accoladeButtons[i].Color = new Color(1f, 1f, 1f, 0.2f);
                // Both holders are reset to the origin here, so the showBadges branch below can
                // move exactly one of them aside.
                badgeHolder.transform.localPosition = new Vector3(0f, 0f, 0f);
                if ((accoladeTypes[i].FlagEnum & accoladeVictories) == accoladeTypes[i].FlagEnum)
                {
                    num4++;
                    accoladeButtons[i].Color = Color.white;
                }
                // The vicious badge stays hidden and disabled until that quest type is in the
                // complete list.
                if (accoladeTypes[i].GetType() == typeof(ViciousAccolade) && !KingdomManager.questManager.CompleteQuests.Contains(typeof(GoatTowerQuest01)))
                {
                    accoladeButtons[i].ButtonEnabled = false;
                    accoladeButtons[i].Visible = false;
                }
            }
            int num5 = 0;
            classText.Visible = true;
            for (int i = 0; i < classImages.Count; i++)
            {
                classImages[i].ButtonEnabled = true;
                classImages[i].Visible = true;
                classImages[i].Color = new Color(1f, 1f, 1f, 0.2f);
                classHolder.transform.localPosition = new Vector3(0f, 0f, 0f);
                // Class victories are matched by type through the parallel classTypes list; num5
                // counts the matches.
                if (dungeonBuilding.ClassVictories.Contains(classTypes[i]))
                {
                    num5++;
                    classImages[i].Color = Color.white;
                }
            }
            // Three classes are shown only once their matching quest type is complete; this
            // overrides the Visible set to true in the loop above.
            bool halfDragonUnlocked = false;
            bool vampireUnlocked = false;
            bool gorgonUnlocked = false;
            foreach (Type completeQuest in KingdomManager.questManager.CompleteQuests)
            {
                if (completeQuest == typeof(HalfDragonQuest))
                {
                    halfDragonUnlocked = true;
                }
                if (completeQuest == typeof(VampireClassQuest))
                {
                    vampireUnlocked = true;
                }
                if (completeQuest == typeof(GorgonClassQuest))
                {
                    gorgonUnlocked = true;
                }
            }
            for (int i = 0; i < classTypes.Count; i++)
            {
                if (classTypes[i] == typeof(ClassHalfDragon))
                {
                    classImages[i].Visible = halfDragonUnlocked;
                }
                else if (classTypes[i] == typeof(ClassVampire))
                {
                    classImages[i].Visible = vampireUnlocked;
                }
                else if (classTypes[i] == typeof(ClassGorgon))
                {
                    classImages[i].Visible = gorgonUnlocked;
                }
            }
            // The hidden grid's holder moves 10 units right, past the panel's width of about 6.67,
            // instead of having each icon hidden.
            if (showBadges)
            {
                classText.Visible = false;
                classHolder.transform.localPosition = new Vector3(10f, 0f, 0f);
            }
            else
            {
                accoladeText.Visible = false;
                badgeHolder.transform.localPosition = new Vector3(10f, 0f, 0f);
            }
            int percentComplete = dungeonBuilding.PercentageComplete;
            // Both buttons show earned over total; the badge total passed here is the accolade
            // count minus one.
            classCompletionButton.Text = string.Format(textManager.GetText("Kingdom_map_classCompleteDetails"), num5, classTypes.Count);
            classCompletionButton.transform.localPosition = new Vector3(Width / 2f - classCompletionButton.Width, classText.transform.localPosition.y + spacing, -0.2f);
            badgeCompletionButton.Text = string.Format(textManager.GetText("Kingdom_map_badgeCompleteDetails"), num4, accoladeTypes.Count - 1);
            badgeCompletionButton.transform.localPosition = new Vector3(Width / 2f, classText.transform.localPosition.y + spacing, -0.2f);
            completionText.Text = string.Format(textManager.GetText("Kingdom_map_completePercent"), percentComplete);
            // The percentage line is placed above the completion buttons, using their updated
            // position.
            completionText.transform.localPosition = new Vector3(Width / 2f - completionText.Width / 2f, classCompletionButton.transform.localPosition.y + classCompletionButton.Height + completionText.Height + spacing, -0.1f);
            // For dungeons that hide completion, every progress widget is hidden and the grid
            // buttons are disabled, leaving name, description, the quest rows and the select
            // button.
            if (dungeonBuilding.Dungeon.HideCompletion)
            {
                dungeonDifficulty.Visible = false;
                bossText.Visible = false;
                questText.Visible = false;
                completionText.Visible = false;
                classCompletionButton.Visible = false;
                badgeCompletionButton.Visible = false;
                classText.Visible = false;
                for (int i = 0; i < classImages.Count; i++)
                {
                    classImages[i].ButtonEnabled = false;
                    classImages[i].Visible = false;
                }
                accoladeText.Visible = false;
                for (int i = 0; i < accoladeButtons.Count; i++)
                {
                    accoladeButtons[i].ButtonEnabled = false;
                    accoladeButtons[i].Visible = false;
                }
            }
            selectButton.ClearAllEvents();
            // The select event carries this building's dungeon and name; the button starts
            // disabled and is enabled below.
            selectButton.AddEvent(MouseEventType.mouseRelease, typeof(SetDungeonEvent), dungeonBuilding.Dungeon, dungeonBuilding.Name, false);
            selectButton.ButtonEnabled = false;
            // A dungeon tied to a quest can be selected only while that quest type is current or
            // after it is complete; a dungeon without one is always selectable.
            if (dungeonBuilding.Dungeon.ForceQuest != null)
            {
                QuestBase questBase = null;
                foreach (QuestBase currentQuest2 in KingdomManager.questManager.CurrentQuests)
                {
                    if (currentQuest2.GetType() == dungeonBuilding.Dungeon.ForceQuest)
                    {
                        questBase = currentQuest2;
                        break;
                    }
                }
                if (questBase != null)
                {
                    selectButton.ButtonEnabled = true;
                }
                foreach (Type completeQuest2 in KingdomManager.questManager.CompleteQuests)
                {
                    if (completeQuest2 == dungeonBuilding.Dungeon.ForceQuest)
                    {
                        selectButton.ButtonEnabled = true;
                        break;
                    }
                }
            }
            else
            {
                selectButton.ButtonEnabled = true;
            }
        }
    }

    public void SetDungeonInfo(DungeonBuildingBase _dungeonBuilding)
    {
        // Assigns the building, then rebuilds all content from it at once.
        dungeonBuilding = _dungeonBuilding;
        RefreshPanel();
    }
}
