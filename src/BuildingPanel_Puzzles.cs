/*
 * Lists the puzzles held by InfoCarrier as toggle buttons in a scrolling group and, for entries
 * that contain a pack, opens a side panel listing that pack's puzzles. CreateNew sets parent, then
 * calls PopulatePanel and then RefreshPanel. UpdatePuzzleDisplay builds the list. Pack buttons
 * queue ConfirmPuzzleEvent with this panel. Other buttons queue the dungeon, pack, race, class and
 * play events directly, as the buttons in ShowPuzzlePack do. selectedPack records which pack's
 * side panel is open, and selectedPuzzle asks the next list rebuild to reselect and scroll to one
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A panel to assign a dungeon to be played
/// </summary>
public class BuildingPanel_Puzzles : BuildingPanel_Base
{
	protected TextMeshBase titleText;
	protected SpriteBase headerSprite;
	protected PaperTextButton upgradeButton;
    protected ScrollingGroup availablePuzzles;
    /// <summary>
    /// Created lazily by UpdatePuzzleDisplay, because PopulatePanel fills the list before it
    /// reaches its own assignment of this field.
    /// </summary>
    protected ToggleButtonGroup buttonGroup;
    /// <summary>
    /// The PuzzleList of the pack whose side panel is open, or null when none is; ShowPuzzlePack
    /// compares it by reference to decide between opening and closing.
    /// </summary>
    protected List<PuzzleBase> selectedPack = null;
    /// <summary>
    /// When set before UpdatePuzzleDisplay runs, the matching button is toggled on, confirmed and
    /// scrolled into view. The field is then reset to null, so only that one rebuild acts on it.
    /// </summary>
    public PuzzleBase selectedPuzzle = null;
    protected List<PaperTextButton> packPuzzles; // A list of all the buttons we've created so far

    /// <summary>
    /// Spawns a new building panel
    /// </summary>
    /// <param name="_parent"></param>
    /// <returns></returns>
    public static BuildingPanel_Puzzles CreateNew(BuildingBasePanel_new _parent)
    {
        // parent must be assigned before PopulatePanel, because the list buttons built there take
        // parent as an event argument.
        GameObject gameObject = new GameObject();
        BuildingPanel_Puzzles panel = (BuildingPanel_Puzzles)gameObject.AddComponent(typeof(BuildingPanel_Puzzles));
        panel.parent = _parent;
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    /// <summary>
    /// Builds the panel
    /// </summary>
    protected override void PopulatePanel()
    {
        availablePuzzles = ScrollingGroup.CreateNew(6.5f, 8, 8);
        AddChild(availablePuzzles);
        availablePuzzles.Width = 6.5f;
        availablePuzzles.transform.localPosition = new Vector3(0.2f, 1, -0.1f);
        // The list is built before the header because the header's height is derived from
        // availablePuzzles.Height.
        UpdatePuzzleDisplay(InfoCarrier.GetInfoCarrier().Puzzles, true);
        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51203, 6.6666665f, 1.3f);
        AddChild(headerSprite);
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        titleText.DefaultColor = Color.black;
        AddChild(titleText);
        titleText.Text = textManager.GetText("BuildingPanel_puzzles");
        titleText.Width = 5f;

        // And position all
        headerSprite.transform.localPosition = new Vector3(Width / 2 - headerSprite.Width / 2, availablePuzzles.Height + 1, -0.1f);
        titleText.transform.localPosition = new Vector3(Width / 2 - titleText.Width / 2, headerSprite.transform.localPosition.y + headerSprite.Height - (22 / 60f), -0.15f); // 2 pixels is 1/30, or 1/60 of a unit, down

        // The paper background reaches 0.3 above the title's position, so its height follows from
        // the stacked list, header and title.
        SpriteBase bkg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + 0.3f);
        SetBackground(bkg);

        // This replaces any group that the UpdatePuzzleDisplay call above created lazily.
        buttonGroup = new ToggleButtonGroup();

        // Add a quick tutorial puzzles quest
        bool advTut = false;
        // advTut becomes true when AdvisorTutPuzzlesQuest is found among the completed quests or
        // the current quests, so the tutorial packs are not queued again while the quest sits in
        // either list.
        foreach (Type type in KingdomManager.questManager.CompleteQuests)
        {
            if (type == typeof(AdvisorTutPuzzlesQuest))
                advTut = true;
        }
        foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
        {
            if (quest.GetType() == typeof(AdvisorTutPuzzlesQuest))
                advTut = true;
        }

        // The type check compares this panel object's runtime type with PotionBuilding; the packs
        // and quest are queued only when it does not match and the quest was not found.
        if (!advTut  && (GetType() != typeof(PotionBuilding)))
        {
            // Add the puzzles
            EventManager.AddEvent(new AddPuzzleEvent(typeof(StartPuzzles)));
            EventManager.AddEvent(new AddPuzzleEvent(typeof(TutorialPuzzles)));
            EventManager.AddEvent(new AddPuzzleEvent(typeof(AdvancedPuzzles)));
            // The panel refresh is queued after the three pack additions; RefreshPanel rebuilds
            // the list only if the puzzle count has changed by the time it runs.
            EventManager.AddEvent(new UIRefreshPanelEvent(this));
            // Add the advisor quest
            EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutPuzzlesQuest)));
        }

        base.PopulatePanel();
    }

    /// <summary>
    /// Updates the building panel
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        // Rebuilds only when the number of listed entries differs from InfoCarrier's puzzle count;
        // a change that keeps the count, such as a puzzle becoming complete, leaves the existing
        // buttons as they are.
        if (availablePuzzles.Count != InfoCarrier.GetInfoCarrier().Puzzles.Count)
            UpdatePuzzleDisplay(InfoCarrier.GetInfoCarrier().Puzzles, true);
    }

    /// <summary>
    /// Expands the current panel to show the puzzles in the pack
    /// </summary>
    /// <param name="puzzlePack"></param>
    public void ShowPuzzlePack(PuzzleBase puzzlePack)
    {
        // A second call with the same pack's list closes the side panel. A call with another pack
        // rebuilds it with title, description, optional reward rows and one play button per puzzle
        // in the pack.
        List<PuzzleBase> puzzleList = puzzlePack.PuzzleList;

        if (selectedPack == null)
        {
            // A new empty list never equals a pack's PuzzleList by reference, so on a first call
            // the code falls through to opening the panel.
            selectedPack = new List<PuzzleBase>();
        }

        // Reference comparison: two packs with equal contents but different list objects count as
        // different packs.
        if (selectedPack == puzzleList)
        {
            // This is the same pack we're already displaying, close it instead
            subPanel.Destroy();
            selectedPack = null;
        }
        else
        {
            selectedPack = puzzleList;

            CreateSidePanel();

            Color textColor = new Color(0.24f, 0.12f, 0);
            float border = 0.2f;
            // Running height of the reward rows, growing upward from the reward panel's bottom as
            // gold and item rows are added.
            float reward_height = 0f;

            TextMeshBase titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
            titleText.DefaultColor = textColor;
            titleText.Text = puzzlePack.Name;
            titleText.Width = 5f;

            TextMeshBase descText = TextMeshBase.CreateNew("fonts/Arial 24");
            descText.DefaultColor = textColor;
            descText.Width = 6f;
            string desc = puzzlePack.Description;

            // If the pack has neither gold nor an item reward, Height is not set below, so this
            // panel adds only its created height to the side panel size.
            DDGameObject rewardPanel = DDGameObject.CreateNew(180f, 0f);
            if (puzzlePack.Reward > 0 || puzzlePack.RewardItem != null)
            {
                TextMeshBase rewardText = TextMeshBase.CreateNew("fonts/PortCred_20");
                rewardPanel.AddChild(rewardText);
                rewardText.DefaultColor = new Color(0.24f, 0.12f, 0);
                rewardText.Text = textManager.GetText("Kingdom_quest_rewards");
                rewardText.Width = 5f;

                if (puzzlePack.Reward > 0)
                {
                    SpriteBase goldSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3073,  1f,  1f);
                    ButtonBase goldButton = ButtonBase.CreateNew(1f, 1f, goldSprite, null, null);
                    rewardPanel.AddChild(goldButton);
                    goldButton.ButtonEnabled = true;
                    goldButton.Visible = true;
                    goldButton.ToolTip = puzzlePack.Reward + textManager.GetText("Kingdom_quest_goldTooltip");

                    TextMeshBase goldText = TextMeshBase.CreateNew("fonts/PortCred_16");
                    goldText.DefaultColor = textColor;
                    rewardPanel.AddChild(goldText);
                    goldText.Width = 6f - goldButton.Width - border;
                    goldText.Text = puzzlePack.Reward.ToString();

                    // Each reward row is as tall as the taller of its icon and its text, and both
                    // are centred within that height.
                    float thisHeight = goldText.Height;
                    if (thisHeight < goldButton.Height)
                        thisHeight = goldButton.Height;

                    // Icon and text are centred as a pair: with icon width 1 and border 0.2 the
                    // text is 6 - 1 - 0.2 = 4.8 wide, so the pair spans 6 and the icon starts at
                    // rewardPanel.Width / 2 - 3.
                    goldButton.transform.localPosition = new Vector3(rewardPanel.Width / 2 - (goldButton.Width + goldText.Width + border)/2, reward_height + border + (thisHeight/2 - goldButton.Height/2), 0);
                    goldText.transform.localPosition = new Vector3(goldButton.transform.localPosition.x + goldButton.Width + border, reward_height + border + (thisHeight/2 + goldText.Height/2), 0);

                    // Advances past this row so the item row stacks above it; a row of height 1
                    // moves reward_height from 0 to 1.2.
                    reward_height = reward_height + thisHeight + border;
                }

                if (puzzlePack.RewardItem != null)
                {
                    ButtonBase itemButton = ButtonBase.CreateNew(1f, 1f, puzzlePack.RewardItem.CreateSprite(1f, 1f), null, null);
                    rewardPanel.AddChild(itemButton);
                    itemButton.ButtonEnabled = true;
                    itemButton.Visible = true;
                    itemButton.ToolTip = puzzlePack.RewardItem.Name;

                    TextMeshBase itemText = TextMeshBase.CreateNew("fonts/PortCred_16");
                    itemText.DefaultColor = textColor;
                    rewardPanel.AddChild(itemText);
                    itemText.Width = 6f - itemButton.Width - border;
                    itemText.Text = puzzlePack.RewardItem.Name;

                    float thisHeight = itemText.Height;
                    if (thisHeight < itemButton.Height)
                        thisHeight = itemButton.Height;

                    itemButton.transform.localPosition = new Vector3(rewardPanel.Width / 2 - (itemButton.Width + itemText.Width + border) / 2, reward_height + border + (thisHeight / 2 - itemButton.Height / 2), 0);
                    itemText.transform.localPosition = new Vector3(itemButton.transform.localPosition.x + itemButton.Width + border, reward_height + border + (thisHeight / 2 + itemText.Height / 2), 0);

                    reward_height = reward_height + thisHeight + border;
                }

                // The rewards heading sits above every row, and the panel's height ends one border
                // above the heading.
                rewardText.transform.localPosition = new Vector3(rewardPanel.Width / 2 - rewardText.Width / 2, reward_height + rewardText.Height, 0);
                rewardPanel.Height = rewardText.transform.localPosition.y + border;
            }

            descText.Text = desc;
            // Height reserves 1.05 per puzzle button plus title, description, rewards and 1 extra.
            // For three puzzles, a 0.5 title, a 1.5 description and no reward it is 1 + 3.15 + 0.5
            // + 1.5 = 6.15.
            subPanel = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, 1f + (puzzleList.Count * 1.05f) + titleText.Height + descText.Height + rewardPanel.Height);
            subPanel.gameObject.AddComponent(typeof(BoxCollider));
            AddChild(subPanel);
            subPanel.transform.localPosition = new Vector3(0, 0, 1.5f);

            subPanel.AddChild(titleText);
            subPanel.AddChild(descText);
            subPanel.AddChild(rewardPanel);
            // Title, description and rewards are stacked downward from the top of the side panel,
            // each 0.2 below the one before it.
            titleText.transform.localPosition = new Vector3(subPanel.Width / 2 - titleText.Width / 2, subPanel.Height - 0.15f, -0.2f);
            descText.transform.localPosition = new Vector3(subPanel.Width / 2 - descText.Width / 2, titleText.transform.localPosition.y - titleText.Height - 0.2f, -0.2f);
            rewardPanel.transform.localPosition = new Vector3(subPanel.Width / 2 - rewardPanel.Width / 2, descText.transform.localPosition.y - descText.Height - rewardPanel.Height - 0.2f, -0.3f);

            // Puzzle buttons start below the reward panel and step down 1.05 each, matching the
            // 1.05 per puzzle reserved in the height.
            float y = rewardPanel.transform.localPosition.y;

            foreach (PuzzleBase p in puzzleList)
            {
                PaperTextToggleButton puzzleButton = PaperTextToggleButton.CreateNew(5.7f, 1f, p.Name, 1, "fonts/DDCalli_15");
                subPanel.AddChild(puzzleButton);
                puzzleButton.transform.localPosition = new Vector3(0.8f, y - puzzleButton.Height, -1);
                y -= 1.05f;

                // Completed puzzles get an extra marker sprite near the button's right edge.
                if (p.IsComplete)
                {
                    SpriteBase greySprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(675, 349, 696, 370), 0.7f, 0.7f);
                    puzzleButton.AddChild(greySprite);
                    greySprite.transform.localPosition = new Vector3(puzzleButton.Width - 1, 0.2f, -0.2f);
                }

                puzzleButton.MouseOver();
                puzzleButton.MouseOut();
                puzzleButton.PositionText();

                // A click queues, in this order, the dungeon, this pack's puzzle list, a click
                // sound, the race and class choices, and then GoPlayEvent.
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[] { p.Dungeon, p.Name, true });
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(SetPuzzlePackEvent), new object[] { puzzleList });
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(AudioPaperClickEvent), new object[] { 0f });

                // Race and class are instantiated here only to read their names for the choice
                // events; the race is built with a false argument, as the race panel also does.
                PlayerRace raceChoice = (PlayerRace)InstanceBuilder.Build(p.RaceChoice, new object[] { false } ); 
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), new object[] { p.RaceChoice, raceChoice.Name });
                PlayerClass classChoice = (PlayerClass)InstanceBuilder.Build(p.ClassChoice);
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), new object[] { p.ClassChoice, classChoice.Name });
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));
                puzzleButton.ToolTip = p.Description;
                // Reward details are appended to the tooltip only when there is gold or an item,
                // with one line per reward type under a heading.
                if (p.Reward > 0 || p.RewardItem != null)
                {
                    puzzleButton.ToolTip += "\n\n!#y#!" + TextManager.getTextManager().GetText("Quest_RewardDescription");

                    if (p.Reward > 0)
                    {
                        puzzleButton.ToolTip += "\n!#y#!" + string.Format(TextManager.getTextManager().GetText("Quest_RewardGold"), p.Reward);
                    }
                    if (p.RewardItem != null)
                    {
                        puzzleButton.ToolTip += "\n!#y#!- " + p.RewardItem.Name;
                    }
                }
            }

        }
    }

    /// <summary>
    /// Clears and rebuilds the scrolling list with one toggle button per puzzle, all joined into
    /// buttonGroup; isRoot is not read. Entries with a non-empty PuzzleList queue
    /// ConfirmPuzzleEvent. The rest queue the same play chain as ShowPuzzlePack, except that
    /// SetPuzzlePackEvent receives the whole displayed list.
    /// </summary>
    public void UpdatePuzzleDisplay(List<PuzzleBase> puzzleList, bool isRoot)
    {
        availablePuzzles.ClearScrollObjects();
        PaperTextToggleButton selectedButton = null;
        // Ends as the index of the button matching selectedPuzzle: it starts at -1 and is raised
        // before each button until a match is stored. With [A, B, C] and B selected, A raises it
        // to 0 and B to 1, where it stops.
        int firstVisibleSelection = -1;
        foreach (PuzzleBase puzzle in puzzleList)
        {
            if (selectedButton == null)
            {
                firstVisibleSelection++;
            }
            PaperTextToggleButton puzzleButton = PaperTextToggleButton.CreateNew(5.7f, 1f, puzzle.Name, 1, "fonts/DDCalli_15");
            availablePuzzles.AddScrollObject(puzzleButton);

            if (puzzle.IsComplete)
            {
                SpriteBase greySprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(675, 349, 696, 370), 0.7f, 0.7f);
                puzzleButton.AddChild(greySprite);
                greySprite.transform.localPosition = new Vector3(puzzleButton.Width - 1, 0.2f, -0.1f);
            }

            puzzleButton.MouseOver();
            puzzleButton.MouseOut();
            puzzleButton.PositionText();
            if (buttonGroup == null)
                buttonGroup = new ToggleButtonGroup();
            buttonGroup.AddButton(puzzleButton);

            // Hovering any list button queues a focus event carrying the parent panel and this
            // panel.
            puzzleButton.AddEvent(MouseEventType.mouseOver, typeof(UIFocusBuildingPanelEvent), new object[] { parent, this });
            if (puzzle.PuzzleList.Count > 0)
            {
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(ConfirmPuzzleEvent), new object[] { puzzle, this });
            }
            else
            {
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[] { puzzle.Dungeon, puzzle.Name, true });
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(SetPuzzlePackEvent), new object[] { puzzleList });

                PlayerRace raceChoice = (PlayerRace)InstanceBuilder.Build(puzzle.RaceChoice, new object[] { false } ); 
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), new object[] { puzzle.RaceChoice, raceChoice.Name });
                PlayerClass classChoice = (PlayerClass)InstanceBuilder.Build(puzzle.ClassChoice);
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), new object[] { puzzle.ClassChoice, classChoice.Name });
                puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));
            }
            puzzleButton.AddEvent(MouseEventType.mouseClick, typeof(AudioPaperClickEvent), new object[] { 0f });

            if (selectedPuzzle == puzzle)
            {
                selectedButton = puzzleButton;
            }
        }
        availablePuzzles.RefreshPanel();

        // The second pass acts on the selection only after every button exists and the scroll
        // group has been refreshed, since it reads visibleItems.
        foreach (PuzzleBase puzzle in puzzleList)
        {
            if (selectedPuzzle == puzzle)
            {
                // We should select this puzzle
                buttonGroup.ToggleButtonOn(selectedButton);

                // The same event a pack button's click queues is raised here, so the reselected
                // entry is confirmed without a click.
                EventManager.AddEvent(new ConfirmPuzzleEvent(puzzle, this));

                // And also scroll to this button, if necessary
                if (firstVisibleSelection > availablePuzzles.visibleItems - 1)
                {
                    availablePuzzles.Scroll(firstVisibleSelection - (availablePuzzles.visibleItems - 1));
                }

                selectedPuzzle = null;
            }
        }
    }
}
