/*
 * A bazaar preparation that moves every quest item type already in the shop pool to the front. The
 * moved types keep the order they have in QuestItemPool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Bazaar_QuestItems : OccupiedSlot
{	
	public Bazaar_QuestItems()
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bazaar_PrepName_QuestItems");
		toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_QuestItems");
		cost = 44;
	}
	
	public override int GetSpriteNumber()
	{
		return 21509; // Quest item
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		List<Type> _list = new List<Type>();

		// Remove item from pool and move to front
		foreach(Type _item in InfoCarrier.GetInfoCarrier().QuestItemPool)
		{
			// Quest types not already in the pool are skipped, so the preparation never adds new
			// items.
			if(InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(_item))
			{
				InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(_item);
				_list.Add(_item);
			}
			
		}

		// Example: a pool of [A, Q1, B] with a QuestItemPool of [Q1, Q2] becomes [Q1, A, B].
		InfoCarrier.GetInfoCarrier().ShopItemTypes.InsertRange(0, _list);
		_list.Clear();
	}
}
