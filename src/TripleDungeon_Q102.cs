/*
 * Bridge troll variant with its own boss and added Druids. It registers two handlers plus the init
 * event and drops gold spawns. It also places a third of the shops and hides already-owned loot
 * types from them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TripleDungeon_Q102 : BridgeTrollDungeon
{
	public TripleDungeon_Q102()
	{
		this.enemyHealthToughness = 1f;
		this.enemyDamageToughness = 1f;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		EventManager.AddHandler(new TripleDungeonHandler_Q102());
		EventManager.AddHandler(new GoatManExperienceHandler());
		EventManager.AddEventAtEndOfQueue(new TripleDungeonInitEvent_Q101());
	}

	public override void BuildLevel(GridManager _gridManager, GeneratorBase _generator, Tileset _dungeonTileset, bool _isRoot)
	{
		base.BuildLevel(_gridManager, _generator, _dungeonTileset, _isRoot);
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// The boss and enemy lists are set just before the base places enemies. Druid is appended
		// to whatever enemyTypeList already holds.
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q102));
		this.enemyTypeList.Add(typeof(Druid));
		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	public override void PlaceShops()
	{
		int shopCount = InfoCarrier.GetInfoCarrier().ShopCount;
		InfoCarrier.GetInfoCarrier().ShopCount = Mathf.CeilToInt(InfoCarrier.GetInfoCarrier().ShopCount / 3f);
		List<Type> lootTypes = new List<Type>();
		List<Type> withheldTypes = new List<Type>();
		foreach (InventoryItem inventoryItem in InfoCarrier.GetInfoCarrier().LootData.loot)
		{
			lootTypes.Add(inventoryItem.GetType());
		}
		foreach (InventoryItem ownedItem in GameManager.player.Inventory.GetAllItems())
		{
			// A type is withheld only if it is both in LootData.loot and owned by the player. If
			// two owned items share a type, the second fails the Contains check, so that type is
			// withheld and restored only once.
			if (lootTypes.Contains(ownedItem.GetType()) && InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(ownedItem.GetType()))
			{
				InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(ownedItem.GetType());
				withheldTypes.Add(ownedItem.GetType());
			}
		}
		base.PlaceShops();
		// Withheld types are added back and the count is restored, so the change lasts only for
		// this shop placement.
		foreach (Type withheldType in withheldTypes)
		{
			InfoCarrier.GetInfoCarrier().ShopItemTypes.Add(withheldType);
		}
		InfoCarrier.GetInfoCarrier().ShopCount = shopCount;
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();
		base.RemoveItemEventType(typeof(GoldSpawnEvent));
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
	}
}
