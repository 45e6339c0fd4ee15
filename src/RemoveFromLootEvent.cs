/*
 * An event that carries the inventory item to take out of loot, created with storeEvent cleared.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RemoveFromLootEvent : GameEvent
{
	public InventoryItem item;

	public RemoveFromLootEvent(InventoryItem _item)
	{
		item = _item;
		storeEvent = false;
	}
}
