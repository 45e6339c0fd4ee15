using System.Collections.Generic;

public class ItemQuestHandler : QuestHandlerBase
{
	public ItemQuestHandler(QuestBase _parentQuest)
		: base(_parentQuest)
	{
		typeList.Add(typeof(SetStateEvent));
	}

	/// <summary>
	/// Checks completion only when the kingdom enters QuestCompletion state.
	/// </summary>
	public virtual void ProcessGameEvent(SetStateEvent _event)
	{
		if (_event.newState != KingdomState.QuestCompletion)
		{
			return;
		}
		List<InventoryItem> list = new List<InventoryItem>();
		if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
		{
			list.AddRange(InfoCarrier.GetInfoCarrier().LootData.loot);
		}
		List<InventoryItem> list2 = new List<InventoryItem>();
		bool flag = false;
		// A run with ClassGoatMan never completes an item quest.
		if (InfoCarrier.GetInfoCarrier().DungeonRunData != null && InfoCarrier.GetInfoCarrier().DungeonRunData.Class.GetType() == typeof(ClassGoatMan))
		{
			flag = true;
		}
		if (parentQuest.Complete || flag)
		{
			return;
		}
		if (parentQuest.Item != null)
		{
			foreach (InventoryItem item in list)
			{
				// Any looted item of the quest type or a subclass of it completes the quest.
				if (item.GetType() == parentQuest.Item || item.GetType().IsSubclassOf(parentQuest.Item))
				{
					parentQuest.Complete = true;
					list2.Add(item);
				}
			}
		}
		else
		{
			// A quest with no required item completes as soon as it is checked.
			parentQuest.Complete = true;
		}
	}
}
