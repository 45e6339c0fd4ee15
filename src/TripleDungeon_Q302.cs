/*
 * Shifting dungeon variant with two bosses and added Ratlings, two fewer glyphs and no gold or
 * item spawns. Its altars come from a filtered god list, and its shops hide owned loot types
 * without a cut in shop count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TripleDungeon_Q302 : ShiftingDungeon
{
	public TripleDungeon_Q302()
	{
		// Both bosses are set here and again in PlaceEnemies, so the list matches at construction
		// and at placement.
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q302_1));
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q302_2));
		this.regionPool.Clear();
		this.secretRegionPool.Clear();
		this.enemyHealthToughness = 1.3f;
		this.enemyDamageToughness = 1.3f;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		EventManager.AddHandler(new TripleDungeonHandler_Q302());
		EventManager.AddEventAtEndOfQueue(new TripleDungeonInitEvent_Q101());
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q302_1));
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q302_2));
		this.enemyTypeList.Add(typeof(Ratling));
		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	public override void PlaceShops()
	{
		// The shop count is not changed here. Only types that are both in LootData.loot and owned
		// are withheld, then re-added after base.PlaceShops.
		List<Type> lootTypes = new List<Type>();
		List<Type> withheldTypes = new List<Type>();
		foreach (InventoryItem inventoryItem in InfoCarrier.GetInfoCarrier().LootData.loot)
		{
			lootTypes.Add(inventoryItem.GetType());
		}
		foreach (InventoryItem ownedItem in GameManager.player.Inventory.GetAllItems())
		{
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
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// glyphNumber drops by two after the base sets it, so 5 becomes 3.
		this.glyphNumber -= 2;
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();
		base.RemoveItemEventType(typeof(GoldSpawnEvent));
		// Both gold and general item spawn events are removed after the base queues pickups.
		base.RemoveItemEventType(typeof(ItemSpawnEvent));
	}

	protected override void PlaceAltars()
	{
		// The excluded set differs from Q301's: GodDracul is removed here and GodTaurog is kept.
		this.godTypeList.Remove(typeof(GodEarthmother));
		this.godTypeList.Remove(typeof(GodMysteraAnnur));
		this.godTypeList.Remove(typeof(GodJehoraJeheyu));
		this.godTypeList.Remove(typeof(GodGlowingGuardian));
		this.godTypeList.Remove(typeof(GodPactmaker));
		this.godTypeList.Remove(typeof(GodTikkiTooki));
		this.godTypeList.Remove(typeof(GodBinlor));
		this.godTypeList.Remove(typeof(GodDracul));
		// The count is 2 plus one per Church_Conjunction preparation, capped at the remaining
		// gods; two such preparations with 3 gods give min(4, 3) = 3.
		if (this.godTypeList.Count >= 1)
		{
			int num = 2;
			foreach (BuildingSlot buildingSlot in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if (buildingSlot.GetType() == typeof(Church_Conjunction))
				{
					num++;
				}
			}
			base.AddMultipleItemEvents(Mathf.Min(num, this.godTypeList.Count), typeof(AltarSpawnEvent), new object[]
			{
				new Chooser(this.godTypeList.ToArray(), false)
			});
		}
	}
}
