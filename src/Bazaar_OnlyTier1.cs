/*
 * A cheap bazaar preparation that limits the shop to lower tiers by removing every tier 2 and tier
 * 3 type from ShopItemTypes during pickup generation.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Bazaar_OnlyTier1 : OccupiedSlot
{	
	public Bazaar_OnlyTier1()
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bazaar_PrepName_OnlyTier1");
		toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_OnlyTier1");
		cost = 5;
	}
	
	public override int GetSpriteNumber()
	{
		return 9223;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{				
		// Remove item from pool so there are no duplicates
		foreach(Type _item in InfoCarrier.GetInfoCarrier().itemTier2)
		{
			// List.Remove deletes only the first matching entry, so a type that appears twice in
			// the pool leaves one copy behind.
			InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(_item);
		}
		
		foreach(Type _item in InfoCarrier.GetInfoCarrier().itemTier3)
		{
			InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(_item);
		}
	}
}
