/*
 * Base slot for one potion the witch hut offers. The toggle flag records whether a potion of the
 * same type is already in the kingdom potion list, and Trigger adds or removes the potion, but
 * only during Preparation.
 */
using UnityEngine;
using System;

public class Witch_Potion : OccupiedSlot
{

	public Witch_Potion()
	{
		listText = System.String.Empty;
		cost = -1;
		toggle = false;
	}

	public override string ListText
	{
		get
		{
			return item.Name;
		}
	}

	public override string ToolTip
	{
		get
		{
			if (item != null)
			{
				return item.Name + "\n!#m#!" + item.Description;
			}
			return string.Empty;
		}
	}

	public override int Cost
	{
		get
		{
			// The cost comes from the item's Value, not from the cost field that the setter
			// writes.
			if (item != null)
			{
				return item.Value;
			}
			return 0;
		}
		set
		{
			cost = value;
		}
	}

	public override bool CheckToggle()
	{
		toggle = false;
		foreach (InventoryItem tempItem in KingdomManager.kingdom.Potions.PotionList)
		{
			// Matching is by runtime type, so any potion of this class counts, not only this
			// slot's instance.
			if (tempItem.GetType() == item.GetType())
			{
				toggle = true;
			}
		}
		return toggle;
	}

	public override int GetSpriteNumber()
	{
		return item.SpriteNumber;
	}

	public override void InventoryGeneration()
	{
	}

	public override void Activate(BuildingBase _building, InfoPanelBase _panel)
	{
	}

	public override void Trigger()
	{
		if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
		{
			PotionSlot pot = KingdomManager.kingdom.Potions;
			if (!toggle)
			{
				// When the list is full the slot stays untoggled, but the panels still refresh.
				if (pot.PotionList.Count < pot.MaxSize)
				{
					toggle = true;
					KingdomManager.kingdom.Potions.AddPotion(item);
				}
			}
			else
			{
				toggle = false;
				KingdomManager.kingdom.Potions.RemovePotion(item);
			}
			KingdomManager.interfaceManager.RefreshPanels();
		}
	}
}
