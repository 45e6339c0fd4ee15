/*
 * Preparation slot for a potion kit: a list of potions with a running cost, starting with a free
 * health potion and a free mana potion. AddPotion and RemovePotion adjust the cost by each
 * potion's Value, and InventoryGeneration gives the player fresh copies of every listed potion.
 */
using System.Collections.Generic;

public class PotionSlot : OccupiedSlot
{
	public PotionSlot()
	{
		this.listText = TextManager.getTextManager().GetText("Witch_PrepName_PotionKit");
		this.toolTip = TextManager.getTextManager().GetText("Witch_PrepDesc_PotionKit");
		this.removable = false;
		this.cost = 0;
		// Both starting potions have Value 0, so they add nothing to cost.
		this.potionList = new List<InventoryItem>();
		InventoryItem item = new HealthPotionItem();
		item.Value = 0;
		this.potionList.Add(item);
		item = new ManaPotionItem();
		item.Value = 0;
		this.potionList.Add(item);
		this.maxSize = 2;
	}
	public List<InventoryItem> PotionList
	{
		get
		{
			return this.potionList;
		}
		set
		{
			this.potionList = value;
		}
	}
	public int MaxSize
	{
		get
		{
			return this.maxSize;
		}
		set
		{
			this.maxSize = value;
		}
	}
	public override int Cost
	{
		get
		{
			return this.cost;
		}
		set
		{
			this.cost = value;
		}
	}
	/// <summary>
	/// Duplicates are checked by reference, so a second instance of the same potion type is still
	/// added and charged.
	/// </summary>
	public void AddPotion(InventoryItem _item)
	{
		if (!this.potionList.Contains(_item))
		{
			this.potionList.Add(_item);
			this.cost += _item.Value;
		}
	}
	/// <summary>
	/// Finds the kingdom's potion with the same runtime type, the last match winning, and removes
	/// that instance, so an entry is dropped only if it is that same object.
	/// </summary>
	public void RemovePotion(InventoryItem _item)
	{
		InventoryItem inventoryItem = null;
		foreach (InventoryItem inventoryItem2 in KingdomManager.kingdom.Potions.PotionList)
		{
			if (inventoryItem2.GetType() == _item.GetType())
			{
				inventoryItem = inventoryItem2;
			}
		}
		if (inventoryItem != null)
		{
			this.potionList.Remove(inventoryItem);
			this.cost -= inventoryItem.Value;
		}
	}
	/// <summary>
	/// maxSize keeps its current value.
	/// </summary>
	public void ResetPotions()
	{
		this.cost = 0;
		this.potionList.Clear();
		InventoryItem item = new HealthPotionItem();
		item.Value = 0;
		this.potionList.Add(item);
		item = new ManaPotionItem();
		item.Value = 0;
		this.potionList.Add(item);
	}
	public override int GetSpriteNumber()
	{
		return 46082;
	}
	public override void InventoryGeneration()
	{
		foreach (InventoryItem inventoryItem in this.potionList)
		{
			// A new instance is built from each type with the same Value, so the slot's own list
			// objects are never handed to the player.
			InventoryItem inventoryItem2 = (InventoryItem)InstanceBuilder.Build(inventoryItem.GetType());
			inventoryItem2.Value = inventoryItem.Value;
			EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem2));
		}
	}
	public override void Activate(BuildingBase _building, InfoPanelBase _panel)
	{
	}
	protected List<InventoryItem> potionList;

	protected int maxSize;
}
