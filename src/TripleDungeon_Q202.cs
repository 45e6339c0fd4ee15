/*
 * Revenant variant with its own boss and three spread-out spider totems added on top of normal
 * enemies. It has no gold spawns and no fireball glyph, and it places fewer shops while hiding
 * owned loot types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TripleDungeon_Q202 : RevenantDungeon
{
	public TripleDungeon_Q202()
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q202));
		this.regionPool.Clear();
		this.enemyHealthToughness = 1.3f;
		this.enemyDamageToughness = 1.3f;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		EventManager.AddHandler(new TripleDungeonHandler_Q202());
		EventManager.AddEventAtEndOfQueue(new TripleDungeonInitEvent_Q101());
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
			// Types that are both in LootData.loot and owned are withheld from the shops and
			// re-added after base.PlaceShops.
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

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// The boss list is reset again right before placement, so it holds only
		// TripleQuestBoss_Q202 when the base reads it.
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q202));
		base.PlaceEnemies(_placeWeight, _upperBound);
		GridPos randomClearGridPos = this.myGrid.GetRandomClearGridPos();
		GridPos randomClearGridPos2 = this.myGrid.GetRandomClearGridPos();
		// The second position is redrawn until it is at least 5 cells from the first on both x and
		// y. With the first at (3,3), (10,4) is rejected because |4-3| = 1 < 5, while (10,9) is
		// accepted.
		while (Mathf.Abs(randomClearGridPos2.x - randomClearGridPos.x) < 5 || Mathf.Abs(randomClearGridPos2.y - randomClearGridPos.y) < 5)
		{
			randomClearGridPos2 = this.myGrid.GetRandomClearGridPos();
		}
		GridPos randomClearGridPos3 = this.myGrid.GetRandomClearGridPos();
		// The third position must clear both earlier ones the same way. Redraws have no limit, so
		// the grid needs clear cells this far apart.
		while (Mathf.Abs(randomClearGridPos3.x - randomClearGridPos.x) < 5 || Mathf.Abs(randomClearGridPos3.y - randomClearGridPos.y) < 5 || Mathf.Abs(randomClearGridPos3.x - randomClearGridPos2.x) < 5 || Mathf.Abs(randomClearGridPos3.y - randomClearGridPos2.y) < 5)
		{
			randomClearGridPos3 = this.myGrid.GetRandomClearGridPos();
		}
		// The three totem spawn events are queued only after all three positions are chosen.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SpiderTotemTriple), 11, this.myGrid, randomClearGridPos, null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SpiderTotemTriple), 11, this.myGrid, randomClearGridPos2, null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(SpiderTotemTriple), 11, this.myGrid, randomClearGridPos3, null));
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();
		base.RemoveItemEventType(typeof(GoldSpawnEvent));
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		this.glyphPool.Remove(typeof(FireballGlyph));
	}
}
