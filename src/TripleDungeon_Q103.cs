/*
 * Spawn cave variant at 1.2 toughness with jungle music, its own boss and Ratlings in place of
 * CaveSerpents. It has no gold spawns and no fireball glyph, and it places fewer shops while
 * hiding owned loot types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TripleDungeon_Q103 : SpawnCaveDungeon
{
	public TripleDungeon_Q103()
	{
		this.enemyHealthToughness = 1.2f;
		this.enemyDamageToughness = 1.2f;
		// Both song lists are cleared before adding, so only the jungle tracks remain.
		this.introSongList.Clear();
		this.introSongList.Add("JungleIntro");
		this.normalSongList.Clear();
		this.normalSongList.Add("JungleLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		EventManager.AddHandler(new TripleDungeonHandler_Q103());
		EventManager.AddEventAtEndOfQueue(new TripleDungeonInitEvent_Q101());
	}

	public override void BuildLevel(GridManager _gridManager, GeneratorBase _generator, Tileset _dungeonTileset, bool _isRoot)
	{
		base.BuildLevel(_gridManager, _generator, _dungeonTileset, _isRoot);
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q103));
		// The CaveSerpent-for-Ratling swap is made before base placement, so it applies to this
		// placement.
		this.enemyTypeList.Remove(typeof(CaveSerpent));
		this.enemyTypeList.Add(typeof(Ratling));
		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	public override void PlaceShops()
	{
		int shopCount = InfoCarrier.GetInfoCarrier().ShopCount;
		// The shop count is a third rounded up while the base runs, so 5 becomes 2; it is restored
		// afterwards.
		InfoCarrier.GetInfoCarrier().ShopCount = Mathf.CeilToInt(InfoCarrier.GetInfoCarrier().ShopCount / 3f);
		List<Type> lootTypes = new List<Type>();
		List<Type> withheldTypes = new List<Type>();
		foreach (InventoryItem inventoryItem in InfoCarrier.GetInfoCarrier().LootData.loot)
		{
			lootTypes.Add(inventoryItem.GetType());
		}
		foreach (InventoryItem ownedItem in GameManager.player.Inventory.GetAllItems())
		{
			// Only types that are both in LootData.loot and owned by the player are pulled from
			// ShopItemTypes, and only for the duration of base.PlaceShops.
			if (lootTypes.Contains(ownedItem.GetType()) && InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(ownedItem.GetType()))
			{
				InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(ownedItem.GetType());
				withheldTypes.Add(ownedItem.GetType());
			}
		}
		base.PlaceShops();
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
		// FireballGlyph is taken out of glyphPool once the base glyph setup has run.
		this.glyphPool.Remove(typeof(FireballGlyph));
	}
}
