/*
 * Demon library variant with one boss, five pentaFoes entries of a single boss type, a
 * TripleSetPiece_Q303 child and 1.4 toughness. It has two fewer glyphs, no gold or item spawns,
 * filtered altars, and shops that leave out loot types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TripleDungeon_Q303 : DemonLibraryDungeon
{
	public TripleDungeon_Q303()
	{
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(TripleQuestBoss_Q303_2));
		this.regionPool.Clear();
		// childDungeons is cleared first, so the set piece is the only child.
		this.childDungeons.Clear();
		this.childDungeons.Add(new TripleSetPiece_Q303());
		this.enemyHealthToughness = 1.4f;
		this.enemyDamageToughness = 1.4f;
		// pentaFoes is replaced by a new list holding five identical TripleQuestBoss_Q303 entries.
		this.pentaFoes = new List<Type>();
		this.pentaFoes.Add(typeof(TripleQuestBoss_Q303));
		this.pentaFoes.Add(typeof(TripleQuestBoss_Q303));
		this.pentaFoes.Add(typeof(TripleQuestBoss_Q303));
		this.pentaFoes.Add(typeof(TripleQuestBoss_Q303));
		this.pentaFoes.Add(typeof(TripleQuestBoss_Q303));
		// Both gender-forcing flags on the shared InfoCarrier are turned off at construction.
		InfoCarrier.GetInfoCarrier().ForceFemale = false;
		InfoCarrier.GetInfoCarrier().ForceMale = false;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		EventManager.AddHandler(new TripleDungeonHandler_Q303());
		EventManager.AddEventAtEndOfQueue(new TripleDungeonInitEvent_Q101());
	}

	public override void PlaceShops()
	{
		List<Type> lootTypes = new List<Type>();
		List<Type> withheldTypes = new List<Type>();
		foreach (InventoryItem inventoryItem in InfoCarrier.GetInfoCarrier().LootData.loot)
		{
			lootTypes.Add(inventoryItem.GetType());
		}
		// Every loot type found in ShopItemTypes is withheld regardless of ownership, with no
		// change to the shop count. These types are re-added after base.PlaceShops.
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
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// glyphNumber is two below the base value, so 4 becomes 2.
		this.glyphNumber -= 2;
	}

	public override void PopulatePickups()
	{
		base.PopulatePickups();
		base.RemoveItemEventType(typeof(GoldSpawnEvent));
		base.RemoveItemEventType(typeof(ItemSpawnEvent));
	}

	protected override void PlaceAltars()
	{
		// This exclusion set drops GodTaurog and GodDracul but keeps GodGlowingGuardian, unlike
		// Q301 and Q302.
		this.godTypeList.Remove(typeof(GodEarthmother));
		this.godTypeList.Remove(typeof(GodMysteraAnnur));
		this.godTypeList.Remove(typeof(GodJehoraJeheyu));
		this.godTypeList.Remove(typeof(GodTaurog));
		this.godTypeList.Remove(typeof(GodPactmaker));
		this.godTypeList.Remove(typeof(GodTikkiTooki));
		this.godTypeList.Remove(typeof(GodBinlor));
		this.godTypeList.Remove(typeof(GodDracul));
		// The count is 2 plus one per Church_Conjunction preparation, capped at the remaining
		// gods; no such preparations and 1 god left gives 1.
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
