/*
 * A bazaar preparation that, at pickup generation, picks one random tier 1 item type and builds an
 * instance with its parameterless constructor. It registers a ShopFreeItemHandler for that
 * instance and removes the type from the shop pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

public class Bazaar_FreeTier1 : OccupiedSlot
{	
	public Bazaar_FreeTier1()
		: base()
	{
		listText = TextManager.getTextManager().GetText("Bazaar_PrepName_FreeTier1");
		toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_FreeTier1");
		cost = 40;
	}
	
	public override int GetSpriteNumber()
	{
		return 3072;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		// Give item
		List<System.Type> list = new List<System.Type>();
		// The tier list is copied into a local list before the random pick.
		list.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);
		
		// The integer Range excludes its upper bound, so the index runs from 0 to Count minus 1.
		// With an empty tier list there is no valid index and the lookup throws.
		System.Type itemType = list[UnityEngine.Random.Range(0, list.Count)];
		
		// The chosen type needs a public parameterless constructor, or this returns null and the
		// following Invoke fails.
		ConstructorInfo getRandomItem = itemType.GetConstructor(Type.EmptyTypes);
		
		InventoryItem shopItem = (InventoryItem)getRandomItem.Invoke(new object[0]);
		
		EventManager.AddHandler(new ShopFreeItemHandler(shopItem));
		
		// Remove item from pool so there are no duplicates
		InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(itemType);
	}
}
