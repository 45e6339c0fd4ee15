using System;
using System.Collections.Generic;

/// <summary>
/// A puzzle of the explorer's guild: a fixed dungeon played with a set race and class. A pack is a
/// puzzle with no dungeon of its own that lists its puzzles and pays the reward when all are done.
/// </summary>
public class PuzzleBase
{
    protected string name;
    protected string description;
    protected DungeonBuilderBase dungeon;
    protected Type classChoice;
    protected Type raceChoice;
    protected int reward;
    protected InventoryItem rewardItem;
    protected bool isComplete;
    protected List<PuzzleBase> puzzles;

    public PuzzleBase()
    {
        name = string.Empty;
        description = string.Empty;
        reward = 0;
        isComplete = false;
        puzzles = new List<PuzzleBase>();
    }

    public string Name
    {
        get { return name; }
    }

    public string Description
    {
        get { return description; }
    }

    public DungeonBuilderBase Dungeon
    {
        get { return dungeon; }
    }

    public Type ClassChoice
    {
        get { return classChoice; }
    }

    public Type RaceChoice
    {
        get { return raceChoice; }
    }

    public int Reward
    {
        get { return reward; }
    }

    public InventoryItem RewardItem
    {
        get { return rewardItem; }
    }

    public bool IsComplete
    {
        get { return isComplete; }
        set { isComplete = value; }
    }

    public List<PuzzleBase> PuzzleList
    {
        get { return puzzles; }
    }

    /// <summary>
    /// A pack counts as complete once every puzzle in it is complete.
    /// </summary>
    public void PollContents()
    {
        if (puzzles.Count > 0)
        {
            bool allComplete = true;
            foreach (PuzzleBase puzzle in puzzles)
            {
                if (!puzzle.IsComplete)
                {
                    allComplete = false;
                }
            }
            isComplete = allComplete;
        }
    }

    /// <summary>
    /// Only a completion earned in a run just finished toasts and pays out; one replayed from a
    /// save does neither.
    /// </summary>
    public void DoCompletion(bool _givePuzzleReward)
    {
        if (!_givePuzzleReward)
        {
            return;
        }

        EventManager.AddEvent(new UIToastAddEvent(ToastPuzzlePanel.CreateNew(this, null)));

        if (rewardItem != null)
        {
            if (!InfoCarrier.GetInfoCarrier().QuestItemPool.Contains(rewardItem.GetType()))
            {
                InfoCarrier.GetInfoCarrier().QuestItemPool.Add(rewardItem.GetType());
            }
            if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
            {
                InfoCarrier.GetInfoCarrier().LootData.loot.Add(rewardItem);
            }
        }

        KingdomManager.kingdom.RewardPot.goldEarned += reward;
    }
}
