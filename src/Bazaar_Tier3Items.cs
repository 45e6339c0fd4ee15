using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Move tier 3 items to head of shop list
/// </summary>
public class Bazaar_Tier3Items : OccupiedSlot
{	
	public Bazaar_Tier3Items()
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bazaar_PrepName_Tier3Items");
		toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_Tier3Items");
		cost = 55;
	}
	
	public override int GetSpriteNumber()
	{
		return 3074;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		// Same rule as the quest slot: tier 3 types still present are moved to the front in tier
		// order.
		List<Type> _list = new List<Type>();
		
		// Remove item from pool and move to front
		foreach(Type _item in InfoCarrier.GetInfoCarrier().itemTier3)
		{
			if(InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(_item))
			{
				InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(_item);
				_list.Add(_item);
			}
			
		}
		
		// Any types already missing from the shop list are skipped rather than added back.
		InfoCarrier.GetInfoCarrier().ShopItemTypes.InsertRange(0, _list);
		_list.Clear();
	}
}
