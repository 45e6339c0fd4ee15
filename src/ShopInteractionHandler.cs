/*
 * Handles shop spawning and purchases at priority 5. A spawn places a new shop or potion shop on a
 * grid cell; each potion shop is also kept in potionShopList and announced with
 * PotionShopRegisterEvent. A purchase succeeds only when gold covers the item's value. It then
 * queues the gold spend and the inventory add, kills the pickup, removes it from the grid and
 * closes move-removable panels; otherwise it only logs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

public class ShopInteractionHandler : GameEventHandler
{
	private List<PotionShopInteraction> potionShopList;

	public ShopInteractionHandler()
	{
		this.priority = 5;
		this.typeList.Add(typeof(ShopSpawnEvent));
		this.typeList.Add(typeof(ShopPickupEvent));
		this.typeList.Add(typeof(PotionShopPickupEvent));
		this.typeList.Add(typeof(PotionShopSpawnEvent));
		this.potionShopList = new List<PotionShopInteraction>();
	}

	public virtual void ProcessGameEvent(ShopSpawnEvent _event)
	{
		ShopInteraction shopInteraction = new ShopInteraction(_event.item);
		// A gridX of -1 asks for a random clear cell on the current grid. If the chosen cell
		// disallows items, FindRandomSuitableItemPos is called with that cell instead, and the
		// final position is written back into the event.
		bool noGridPos = _event.gridX == -1;
		if (noGridPos)
		{
			GridPos randomClearGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX = randomClearGridPos.x;
			_event.gridY = randomClearGridPos.y;
		}
		GridPos startGridPos = new GridPos(_event.gridX, _event.gridY);
		bool blockedPos = !_event.parentLevel.AllowsItems(_event.gridX, _event.gridY);
		if (blockedPos)
		{
			startGridPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
		}
		_event.gridX = startGridPos.x;
		_event.gridY = startGridPos.y;
		shopInteraction.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
		shopInteraction.itemName = shopInteraction.item.Name;
	}

	public virtual void ProcessGameEvent(ShopPickupEvent _event)
	{
		PlayerObject player = GameManager.player;
		bool canAfford = player.Gold >= _event.shop.item.Value;
		if (canAfford)
		{
			UnityEngine.Debug.Log("You bought: " + _event.shop.item.Name + " for " + _event.shop.item.Value);
			EventManager.AddEvent(new SpendGoldEvent(player, _event.shop.item.Value));
			EventManager.AddEvent(new InventoryAddItemEvent(player, _event.shop.item));
			// The shop is marked spent and taken off the grid immediately, while the gold spend
			// and the item add go through queued events.
			_event.shop.spent = true;
			_event.shop.Kill();
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.shop.gridX, _event.shop.gridY, _event.shop);
			GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
		}
		else
		{
			UnityEngine.Debug.Log(string.Concat(new object[]
			{
				"Couldn't afford: ",
				_event.shop.item.Name,
				" for ",
				_event.shop.item.Value
			}));
		}
	}

	public virtual void ProcessGameEvent(PotionShopPickupEvent _event)
	{
		PlayerObject player = GameManager.player;
		bool canAfford = player.Gold >= _event.shop.currentItem.Value;
		if (canAfford)
		{
			UnityEngine.Debug.Log("You bought: " + _event.shop.currentItem.Name + " for " + _event.shop.currentItem.Value);
			EventManager.AddEvent(new SpendGoldEvent(player, _event.shop.currentItem.Value));
			EventManager.AddEvent(new InventoryAddItemEvent(player, _event.shop.currentItem));
			_event.shop.spent = true;
			_event.shop.Kill();
			// Every registered potion shop, including the one bought from, loses one item of the
			// purchased type. The inner loop keeps the last match, so when a list holds two
			// matching items only the later one is removed.
			foreach (PotionShopInteraction potionShopInteraction in this.potionShopList)
			{
				InventoryItem inventoryItem = null;
				foreach (InventoryItem potionItem in potionShopInteraction.itemList)
				{
					bool sameType = potionItem.GetType() == _event.shop.currentItem.GetType();
					if (sameType)
					{
						inventoryItem = potionItem;
					}
				}
				bool foundItem = inventoryItem != null;
				if (foundItem)
				{
					potionShopInteraction.itemList.Remove(inventoryItem);
				}
			}
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.shop.gridX, _event.shop.gridY, _event.shop);
			GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
		}
		else
		{
			UnityEngine.Debug.Log(string.Concat(new object[]
			{
				"Couldn't afford: ",
				_event.shop.currentItem.Name,
				" for ",
				_event.shop.currentItem.Value
			}));
		}
	}

	public virtual void ProcessGameEvent(PotionShopSpawnEvent _event)
	{
		List<InventoryItem> list = new List<InventoryItem>();
		foreach (Type t in InfoCarrier.GetInfoCarrier().PotionItemTypes)
		{
			// Each potion type is built through its first public constructor, called with no
			// arguments, giving one fresh item per type in InfoCarrier's order.
			ConstructorInfo[] constructors = t.GetConstructors();
			list.Add((InventoryItem)constructors[0].Invoke(new object[0]));
		}
		PotionShopInteraction potionShopInteraction = new PotionShopInteraction(list);
		bool noGridPos = _event.gridX == -1;
		if (noGridPos)
		{
			GridPos randomClearGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX = randomClearGridPos.x;
			_event.gridY = randomClearGridPos.y;
		}
		GridPos startGridPos = new GridPos(_event.gridX, _event.gridY);
		bool blockedPos = !_event.parentLevel.AllowsItems(_event.gridX, _event.gridY);
		if (blockedPos)
		{
			startGridPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
		}
		_event.gridX = startGridPos.x;
		_event.gridY = startGridPos.y;
		potionShopInteraction.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
		// The first listed potion becomes the shop's current item, so InfoCarrier's potion type
		// list must not be empty.
		potionShopInteraction.currentItem = potionShopInteraction.itemList[0];
		this.potionShopList.Add(potionShopInteraction);
		EventManager.AddEvent(new PotionShopRegisterEvent(potionShopInteraction));
	}
}
