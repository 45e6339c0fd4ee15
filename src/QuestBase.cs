/*
 * Holds one quest's settings, flags and rewards, and runs its lifecycle against the global event
 * system. AddHandler builds a per-quest handler from questHandlerType and registers it with
 * EventManager. DoCompletion later fires the queued completion events, grants the reward item and
 * gold, removes that handler and clears the active flag. Completion events are stored as two
 * parallel lists, filled by AddCompletionEvent and emptied together by ClearCompletionEvents.
 * Toasts are raised as UIToastAddEvent unless the quest is hidden, and several steps are skipped
 * while InfoCarrier reports a load in progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestBase
{
	/// <summary>
	/// When non-null, AddHandler builds an instance of this type with the quest as its only
	/// constructor argument; null means the quest gets no handler.
	/// </summary>
	protected Type questHandlerType;
	/// <summary>
	/// The handler last built by AddHandler; RemoveHandler unregisters it but keeps the reference.
	/// </summary>
	private QuestHandlerBase tempHandler;
	protected int questInfoSpriteNum;
	protected string questInfoHeader = "NONE";
	protected int customRewardSpriteNum;
	protected float customRewardHueShift;
	protected string questInfoTooltip;
	protected string customRewardTooltip;
	protected bool hidden;
	protected Type item;
	protected Type accolade;
	protected Type dungeonType;
	protected Dictionary<Type, int> dungeonGoal;
	protected List<Type> buildings;
	protected Type regionType;
	protected bool anyOneBuilding;
	protected int reward;
	protected InventoryItem rewardItem;
	protected bool forceMale;
	protected bool forceFemale;
	protected QuestBuildingBase questBuilding;
	protected Type setPiece;
	protected bool active;
	protected bool selected;
	protected bool complete;
	protected bool failedThisRun;
	protected bool repeats;
	protected bool lockCompletion;
	protected string name;
	protected string description;
	protected string hint;
	protected Vector2 buildingPos = new Vector2(-3f, -3f);
	/// <summary>
	/// Index i here pairs with index i of completionEventArgs, so both lists must always change
	/// together, as AddCompletionEvent and ClearCompletionEvents do.
	/// </summary>
	protected List<Type> completionEventTypes;
	protected List<object[]> completionEventArgs;
	public bool prepListBan = true;
	public List<Type> classList = new List<Type>();
	public List<Type> raceList = new List<Type>();
	public List<Type> prepList = new List<Type>();

	public bool ForceMale => forceMale;

	public bool ForceFemale => forceFemale;

	public int InfoSpriteNum => questInfoSpriteNum;

	public string InfoTooltip => questInfoTooltip;

	public int CustomRewardSpriteNum => customRewardSpriteNum;

	public float CustomRewardHueShift => customRewardHueShift;

	public string CustomRewardTooltip => customRewardTooltip;

	public string InfoHeader => questInfoHeader;

	public Type Dungeon
	{
		get
		{
			return dungeonType;
		}
		set
		{
			dungeonType = value;
		}
	}

	public Dictionary<Type, int> DungeonList => dungeonGoal;

	public List<Type> Buildings
	{
		get
		{
			return buildings;
		}
		set
		{
			buildings = value;
		}
	}

	public bool AnyOneBuilding
	{
		get
		{
			return anyOneBuilding;
		}
		set
		{
			anyOneBuilding = value;
		}
	}

	public Type Item
	{
		get
		{
			return item;
		}
		set
		{
			item = value;
		}
	}

	public Type Accolade
	{
		get
		{
			return accolade;
		}
		set
		{
			accolade = value;
		}
	}

	public Type SetPiece => setPiece;

	public Type RegionType => regionType;

	public bool FailedThisRun
	{
		get
		{
			return failedThisRun;
		}
		set
		{
			failedThisRun = value;
		}
	}

	public bool Complete
	{
		get
		{
			return complete;
		}
		set
		{
			complete = value;
		}
	}

	public bool LockCompletion
	{
		get
		{
			return lockCompletion;
		}
		set
		{
			lockCompletion = value;
		}
	}

	public int Reward
	{
		get
		{
			return reward;
		}
		set
		{
			reward = value;
		}
	}

	public InventoryItem RewardItem
	{
		get
		{
			return rewardItem;
		}
		set
		{
			rewardItem = value;
		}
	}

	public string Name
	{
		get
		{
			return name;
		}
		set
		{
			name = value;
		}
	}

	public string Description
	{
		get
		{
			return description;
		}
		set
		{
			description = value;
		}
	}

	public string Hint
	{
		get
		{
			return hint;
		}
		set
		{
			hint = value;
		}
	}

	public bool Active
	{
		get
		{
			return active;
		}
		set
		{
			active = value;
		}
	}

	public bool Selected
	{
		get
		{
			return selected;
		}
		set
		{
			selected = value;
		}
	}

	public bool Hidden
	{
		get
		{
			return hidden;
		}
		set
		{
			hidden = value;
		}
	}

	public QuestBuildingBase QuestBuilding
	{
		get
		{
			return questBuilding;
		}
		set
		{
			questBuilding = value;
		}
	}

	public Vector2 BuildingPos
	{
		get
		{
			return buildingPos;
		}
		set
		{
			buildingPos = value;
		}
	}

	/// <summary>
	/// Selected starts true while the other flags start false; collections start empty so callers
	/// can add to them without null checks.
	/// </summary>
	public QuestBase()
	{
		completionEventTypes = new List<Type>();
		completionEventArgs = new List<object[]>();
		dungeonGoal = new Dictionary<Type, int>();
		buildings = new List<Type>();
		anyOneBuilding = false;
		complete = false;
		failedThisRun = false;
		repeats = false;
		selected = true;
		reward = 0;
		forceMale = false;
		forceFemale = false;
		name = string.Empty;
		description = string.Empty;
	}

	public void AddHandler()
	{
		// Removing first keeps repeated calls from registering a second handler for the same
		// quest.
		RemoveHandler();
		if (questHandlerType != null)
		{
			tempHandler = (QuestHandlerBase)InstanceBuilder.Build(questHandlerType, new object[] { this });
			EventManager.AddHandler(tempHandler);
		}
	}

	public void RemoveHandler()
	{
		// Removal happens only when EventManager currently holds a handler of the same runtime
		// type.
		if (tempHandler != null && EventManager.GetHandlerByType(tempHandler.GetType()) != null)
		{
			EventManager.RemoveHandler(tempHandler);
		}
	}

	public void AddCompletionEvent(Type _eventType, params object[] _args)
	{
		completionEventTypes.Add(_eventType);
		completionEventArgs.Add(_args);
	}

	public void ClearCompletionEvents()
	{
		completionEventTypes.Clear();
		completionEventArgs.Clear();
	}

	public virtual void DoCompletion()
	{
		// While loading, the toast, the loot entry and the gold are skipped, but completion events
		// are still queued and the reward item's type still joins QuestItemPool.
		if (!InfoCarrier.GetInfoCarrier().IsLoading)
		{
			DoCompletionToast();
		}
		for (int i = 0; i < completionEventTypes.Count; i++)
		{
			// Each stored type is built with the argument array stored at the same index, then
			// queued on EventManager.
			GameEvent gameEvent = (GameEvent)InstanceBuilder.Build(completionEventTypes[i], completionEventArgs[i]);
			EventManager.AddEvent(gameEvent);
		}
		if (rewardItem != null)
		{
			// The Contains check keeps the pool free of duplicate item types when a quest
			// completes more than once.
			if (!InfoCarrier.GetInfoCarrier().QuestItemPool.Contains(rewardItem.GetType()))
			{
				InfoCarrier.GetInfoCarrier().QuestItemPool.Add(rewardItem.GetType());
			}
			if (!InfoCarrier.GetInfoCarrier().IsLoading && InfoCarrier.GetInfoCarrier().LootData.loot != null)
			{
				InfoCarrier.GetInfoCarrier().LootData.loot.Add(rewardItem);
			}
		}
		if (!InfoCarrier.GetInfoCarrier().IsLoading)
		{
			KingdomManager.kingdom.RewardPot.goldEarned += reward;
		}
		RemoveHandler();
		active = false;
	}

	public virtual void DoCompletionToast()
	{
		if (!hidden)
		{
			List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
			AddRewardNoShopsTextPanel(list);
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
		}
	}

	/// <summary>
	/// Adds the no-shops text panel only when there is a reward item and the kingdom has none of
	/// AdventurersGuild_lvl2, AdventurersGuild_lvl3 or Bazaar_lvl1 to lvl3; e.g. owning
	/// Bazaar_lvl1, or a null rewardItem, suppresses it. The loop keeps scanning after a match,
	/// with the same outcome.
	/// </summary>
	private void AddRewardNoShopsTextPanel(List<ToastInfoPanelBase> _list)
	{
		bool flag = true;
		using (List<BuildingBase>.Enumerator enumerator = KingdomManager.kingdom.Buildings.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				BuildingBase current = enumerator.Current;
				if (current.GetType() == typeof(AdventurersGuild_lvl2) || current.GetType() == typeof(AdventurersGuild_lvl3) || current.GetType() == typeof(Bazaar_lvl1) || current.GetType() == typeof(Bazaar_lvl2) || current.GetType() == typeof(Bazaar_lvl3))
				{
					flag = false;
				}
			}
		}
		if (rewardItem == null)
		{
			flag = false;
		}
		if (flag)
		{
			_list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_RewardItem_NoShops")));
		}
	}

	/// <summary>
	/// Announces a newly added quest with its Description as the toast body; hidden quests produce
	/// no toast.
	/// </summary>
	public virtual void DoAdditionToast()
	{
		if (!hidden)
		{
			List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
			list.Add(ToastInfoTextPanel.CreateNew(Description));
			EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, list)));
		}
	}
}
