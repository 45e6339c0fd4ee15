/*
 * Marks the parent quest complete when the kingdom state changes to QuestCompletion. A quest with
 * an item completes only if the current loot holds an item of that type or a subclass; a quest
 * without an item completes at once. Runs with ClassGoatMan never complete it, and an already
 * complete quest is left as it is.
 */
using System.Collections.Generic;

public class ItemQuestHandler : QuestHandlerBase
{
	public ItemQuestHandler(QuestBase _parentQuest)
		: base(_parentQuest)
	{
		// Declares SetStateEvent as the event type this handler takes.
		typeList.Add(typeof(SetStateEvent));
	}

	public virtual void ProcessGameEvent(SetStateEvent _event)
	{
		if (_event.newState != KingdomState.QuestCompletion)
		{
			return;
		}
		List<InventoryItem> lootItems = new List<InventoryItem>();
		if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
		{
			lootItems.AddRange(InfoCarrier.GetInfoCarrier().LootData.loot);
		}
		List<InventoryItem> matchedItems = new List<InventoryItem>();
		bool isGoatMan = false;
		if (InfoCarrier.GetInfoCarrier().DungeonRunData != null && InfoCarrier.GetInfoCarrier().DungeonRunData.Class.GetType() == typeof(ClassGoatMan))
		{
			isGoatMan = true;
		}
		if (parentQuest.Complete || isGoatMan)
		{
			return;
		}
		if (parentQuest.Item != null)
		{
			foreach (InventoryItem item in lootItems)
			{
				// Matches the exact type or any subclass; every matching loot item is collected.
				if (item.GetType() == parentQuest.Item || item.GetType().IsSubclassOf(parentQuest.Item))
				{
					parentQuest.Complete = true;
					matchedItems.Add(item);
				}
			}
		}
		else
		{
			parentQuest.Complete = true;
		}
	}
}
