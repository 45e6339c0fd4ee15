/*
 * Steel hall variant with no bosses, regions, secret regions or altars, a TripleSetPiece_Q203
 * child and 1.4 toughness. It has no gold spawns and no fireball glyph, and its shops leave out
 * every loot type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TripleDungeon_Q203 : SteelHallDungeon
{
	public TripleDungeon_Q203()
	{
		this.bossTypeList.Clear();
		this.regionPool.Clear();
		this.secretRegionPool.Clear();
		this.childDungeons.Add(new TripleSetPiece_Q203());
		this.enemyHealthToughness = 1.4f;
		this.enemyDamageToughness = 1.4f;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		EventManager.AddHandler(new TripleDungeonHandler_Q203());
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
		// Unlike most of the triple dungeons, every loot type is withheld whether or not it is
		// owned. A repeated loot type is withheld once, because the repeat fails the Contains
		// check.
		foreach (Type lootType in lootTypes)
		{
			if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(lootType))
			{
				InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(lootType);
				withheldTypes.Add(lootType);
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
		// The boss list is cleared again so the base sees an empty list at placement.
		this.bossTypeList.Clear();
		base.PlaceEnemies(_placeWeight, _upperBound);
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

	/// <summary>
	/// Empty override, so the base altar placement does not run for this dungeon.
	/// </summary>
	protected override void PlaceAltars()
	{
	}
}
