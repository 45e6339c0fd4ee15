/*
 * Drives a quest that chains dungeons. It tracks whether the run ended in victory. On dungeon exit
 * it removes monster head items, then does one of three things: loads the next dungeon with its
 * race and class, marks the quest complete after the last dungeon, or on a loss resets to the
 * first dungeon with the saved preparations. Loot and gold travel through InfoCarrier's LootData.
 * They are captured when encouragements show and restored on the first move in a later dungeon;
 * the first move in the first dungeon saves the preparations instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MultiDungeonQuestHandler : QuestHandlerBase
{
	private Type currentDungeon;
	private int currentDungeonIndex;
	private bool victory;
	private bool startMoveComplete;

	public MultiDungeonQuestHandler (QuestBase _parentQuest) : base (_parentQuest)
	{
		//we will register these events if the parentquest *type* is the active quest 
  		if(InfoCarrier.GetInfoCarrier().ActiveQuest != null && parentQuest.GetType() == InfoCarrier.GetInfoCarrier().ActiveQuest.GetType())
		{
			typeList.Add(typeof(PlayerVictoryEvent));
			typeList.Add(typeof(PlayerDeathEvent));
			typeList.Add(typeof(RestartRunEvent));
			typeList.Add (typeof(ItemSpawnEvent));
		    typeList.Add (typeof(DungeonExitEvent));

			typeList.Add (typeof(EncouragementsShowEvent));
			typeList.Add (typeof(MoveEvent));
		}

		currentDungeon = InfoCarrier.GetInfoCarrier().Dungeon;
		// If the current dungeon is not in the list, the index stays 0 and the handler acts as if
		// this were the first dungeon.
		for (int i = 0; i < ((MultiDungeonQuestBase)parentQuest).DefeatDungeonList.Count; i++)
		{
			if ( ((MultiDungeonQuestBase)parentQuest).DefeatDungeonList[i] == currentDungeon )
			{
                currentDungeonIndex = i;
				break;
			}
		}
	}

	public virtual void ProcessGameEvent (PlayerVictoryEvent _event)
	{
		victory = true;
	}

	public virtual void ProcessGameEvent (PlayerDeathEvent _event)
	{
		// Only a real death clears victory. Victory starts false, so an exit without a
		// PlayerVictoryEvent counts as a loss.
		if (_event.playerActuallyDied)
		{
			victory = false;
		}
	}

	public virtual void ProcessGameEvent (RestartRunEvent _event)
	{
		InfoCarrier.GetInfoCarrier().Preparations.Clear();
		// Restarts at the first dungeon. Race and class are set only when their lists are
		// non-empty, and the preparations are replaced by the saved list.
		InfoCarrier.GetInfoCarrier().Dungeon = ((MultiDungeonQuestBase)parentQuest).DefeatDungeonList[0];
		if (((MultiDungeonQuestBase)parentQuest).DefeatRaceList.Count > 0)
		{
			InfoCarrier.GetInfoCarrier().RaceChoice = ((MultiDungeonQuestBase)parentQuest).DefeatRaceList[0];
		}
		if (((MultiDungeonQuestBase)parentQuest).DefeatClassList.Count > 0)
		{
			InfoCarrier.GetInfoCarrier().ClassChoice = ((MultiDungeonQuestBase)parentQuest).DefeatClassList[0];
		}
		InfoCarrier.GetInfoCarrier().Preparations.AddRange(((MultiDungeonQuestBase)parentQuest).PrepSaveList);
	}

	public virtual void ProcessGameEvent (ItemSpawnEvent _event)
	{
		// IsSubclassOf excludes MonsterHeadItem itself and matches only derived item types.
		if ( _event.item.GetType().IsSubclassOf(typeof(MonsterHeadItem)) )
		{
			InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		}
	}

    public virtual void ProcessGameEvent(DungeonExitEvent _event)
    {
        // Monster head subclasses are removed before any dungeon transition or reset.
        List<InventoryItem> itemsToDelete = GameManager.player.Inventory.GetAllItems();
        foreach (InventoryItem item in itemsToDelete)
        {
            if (item.GetType().IsSubclassOf(typeof(MonsterHeadItem)))
            {
                GameManager.player.Inventory.RemoveItem(item);
            }
        }
		// Example with three dungeons: indices 0 and 1 advance on victory, and index 2 completes
		// the quest.
		if (currentDungeonIndex < ((MultiDungeonQuestBase)parentQuest).DefeatDungeonList.Count - 1)
		{
			if (victory)
			{
                currentDungeonIndex ++;
				InfoCarrier.GetInfoCarrier().Preparations.Clear();
				InfoCarrier.GetInfoCarrier().Dungeon = ((MultiDungeonQuestBase)parentQuest).DefeatDungeonList[currentDungeonIndex];
				// The race and class lists may be shorter than the dungeon list; past their end,
				// the previous choice is kept.
				if (((MultiDungeonQuestBase)parentQuest).DefeatRaceList.Count > currentDungeonIndex)
				{
					InfoCarrier.GetInfoCarrier().RaceChoice = ((MultiDungeonQuestBase)parentQuest).DefeatRaceList[currentDungeonIndex];
				}
				if (((MultiDungeonQuestBase)parentQuest).DefeatClassList.Count > currentDungeonIndex)
				{
					InfoCarrier.GetInfoCarrier().ClassChoice = ((MultiDungeonQuestBase)parentQuest).DefeatClassList[currentDungeonIndex];
				}
				
				// The time spent in this level is recorded before the scene switch.
				EventManager.AddEvent( new SaveStatAccumulatorEvent("DungeonTime", InfoCarrier.GetInfoCarrier().Dungeon.ToString(), (int)Time.timeSinceLevelLoad) );
				EventManager.AddEvent( new SwitchSceneEvent("GameplayScene") );
			}
		}
		else 
		{
			if (victory)
			{//end of quest
				parentQuest.Complete = true;
			}
		}
		// A loss resets the chain from any position, including the last dungeon.
		if (!victory)
		{
			InfoCarrier.GetInfoCarrier().Preparations.Clear();
			InfoCarrier.GetInfoCarrier().Dungeon = ((MultiDungeonQuestBase)parentQuest).DefeatDungeonList[0];
			if (((MultiDungeonQuestBase)parentQuest).DefeatRaceList.Count > currentDungeonIndex)
			{
				InfoCarrier.GetInfoCarrier().RaceChoice = ((MultiDungeonQuestBase)parentQuest).DefeatRaceList[0];
			}
			if (((MultiDungeonQuestBase)parentQuest).DefeatClassList.Count > currentDungeonIndex)
			{
				InfoCarrier.GetInfoCarrier().ClassChoice = ((MultiDungeonQuestBase)parentQuest).DefeatClassList[0];
			}
			InfoCarrier.GetInfoCarrier().Preparations.AddRange(((MultiDungeonQuestBase)parentQuest).PrepSaveList);
		}
	}

	public virtual void ProcessGameEvent (EncouragementsShowEvent _event)
	{
        LootData newLootData;
        newLootData = new LootData();
        // Keeps the stored loot list and replaces the gold pocket with the player's current gold.
        newLootData.loot = InfoCarrier.GetInfoCarrier().LootData.loot;
        newLootData.goldPocket = GameManager.player.Gold;
        InfoCarrier.GetInfoCarrier().LootData = newLootData;
	}

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        // Only the first MoveEvent this handler receives acts.
        if (!startMoveComplete)
        {
            startMoveComplete = true;
            if (currentDungeonIndex > 0) //returned from act 2
            {
                foreach (InventoryItem _item in InfoCarrier.GetInfoCarrier().LootData.loot)
                {
                    EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, _item));
                }
                // Gold is zeroed before the earn event is queued, so the player ends with the
                // saved pocket rather than pocket plus current gold.
                GameManager.player.Gold = 0;
                EventManager.AddEvent(new EarnGoldEvent(GameManager.player, InfoCarrier.GetInfoCarrier().LootData.goldPocket));
            }
            else //returned from act 1
            {
                ((MultiDungeonQuestBase)parentQuest).PrepSaveList.Clear();
                ((MultiDungeonQuestBase)parentQuest).PrepSaveList.AddRange(InfoCarrier.GetInfoCarrier().Preparations);
            }
        }
    }
}
