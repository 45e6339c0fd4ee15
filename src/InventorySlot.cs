/*
 * Holds a slot's items and its capacity, which is 1 or maximumSlotSize depending on the Stackable
 * bit in itemTypes. AddItem and RemoveItem flip that bit and the capacity as stackable items come
 * and go. CanHoldItem and CanSwapItems check against both before items move. GetAllItems returns
 * the live list, which callers index directly.
 */
using System.Collections.Generic;

using UnityEngine;

public class InventorySlot
{
	protected InventoryItemType itemTypes;
	protected List<InventoryItem> items;
	protected int maxItems;

	protected Inventory inventory;

	public int slotNumber;

	public static int maximumSlotSize = 5;

	public InventorySlot(Inventory _inventory, InventoryItemType _allowedItemTypes) : base()
	{
		inventory = _inventory;
		itemTypes = _allowedItemTypes;
		slotNumber = -1;

		items = new List<InventoryItem>();

		maxItems = 1;
		if ((itemTypes & InventoryItemType.Stackable) > 0) {
			maxItems = maximumSlotSize;
		}
	}

	public InventoryItemType ItemTypes {
		get { return itemTypes; }
	}

	public int MaxItems {
		get { return maxItems; }
	}

	/// <summary>
	/// Stackable items skip the type check and need only room; other items need an empty slot whose
	/// allowed types share a bit with theirs.
	/// </summary>
	public virtual bool CanHoldItem(InventoryItem _item)
	{
		if ((_item.ItemType & InventoryItemType.Stackable) > 0) {
			if (maxItems == 1) {
				if (items.Count == 0) {
					return true;
				}
			} else if (items.Count < maxItems) {
				return true;
			}
		} else {
			if (items.Count == 0 && (_item.ItemType & itemTypes) > 0) {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Both slots must be occupied. Two single slots must each accept the other's item; with a
	/// single and a stacked slot, only the single slot's item is checked against the stacked slot's
	/// types; two stacked slots are refused.
	/// </summary>
	public virtual bool CanSwapItems(InventorySlot _slot)
	{
		if (items.Count == 0 || _slot.items.Count == 0) {
			return false;
		}

		if (maxItems == 1 && _slot.maxItems == 1) {
			return ((items[0].ItemType & _slot.itemTypes) > 0 ? (_slot.items[0].ItemType & itemTypes) > 0 : false);
		} else if (maxItems > 1) {
			if (_slot.maxItems > 1) {
				Debug.Log("OMG! THEY BOTH STACK!");
				return false;
			}

			return ((_slot.items[0].ItemType & itemTypes) > 0);
		} else {
			return ((items[0].ItemType & _slot.itemTypes) > 0);
		}
	}

	/// <summary>
	/// Always runs from the single slot's side. Example: a sword here and three stackable potions
	/// there. Removing the sword resets this slot to capacity 1, and the first potion raises it to
	/// 5. The emptied other slot drops back to 1 and then takes the sword.
	/// </summary>
	public virtual void SwapItems(InventorySlot _swapSlot)
	{
		if (maxItems == 1) {
			InventoryItem removingItem = items[0];
			RemoveItem(removingItem);
	
			while (_swapSlot.items.Count > 0) {
				InventoryItem swapItem = _swapSlot.GetItem();
				_swapSlot.RemoveItem(swapItem);
				AddItem(swapItem);
			}
	
			_swapSlot.AddItem(removingItem);
		} else {
			_swapSlot.SwapItems(this);
		}
	}

	/// <summary>
	/// Items beyond the current capacity are dropped without notice.
	/// </summary>
	public virtual void AddItem(InventoryItem _item)
	{
		if (_item == null) {
			return;
		}

		if ((_item.ItemType & InventoryItemType.Stackable) > 0) {
			maxItems = maximumSlotSize;
			itemTypes |= InventoryItemType.Stackable;
		} else if (items.Count == 0) {
			maxItems = 1;
		}

		if (items.Count < maxItems) {
			items.Add(_item);
		}
	}

	public virtual void RemoveItem(InventoryItem _item)
	{
		if (_item != null) {
			items.Remove(_item);
		}

		if (items.Count == 0) {
			maxItems = 1;
			itemTypes &= ~InventoryItemType.Stackable;
		}
	}

	public virtual bool ContainsItem(InventoryItem _item)
	{
		return items.Contains(_item);
	}

	public virtual bool ContainsItem()
	{
		if (items.Count > 0) {
			return true;
		}
		
		return false;
	}

	public virtual InventoryItem GetItem()
	{
		if (items.Count > 0) {
			return items[0];
		}

		return null;
	}

	public virtual List<InventoryItem> GetAllItems()
	{
		return items;
	}
}
