/*
 * Reuses SlimePitDungeon's level building with GoldMonkBoss as the only boss, no regions and no
 * shops. It uses a fixed glyph pool widened by kingdom buildings, and its altars are limited to
 * the gods left after six are removed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoldMonkDungeon : SlimePitDungeon
{
    public GoldMonkDungeon()
    {
		this.trophyDrops = false;

		this.bossTypeList.Clear();
        this.bossTypeList.Add(typeof(GoldMonkBoss));

		this.regionPool.Clear();
		this.secretRegionPool.Clear();
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
	}

	public override void SetGlyphs()
	{
		base.SetGlyphs();
		this.glyphPool = new List<Type>
		{
			typeof(FireballGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph),
			typeof(MightGlyph),
			typeof(KnockBackGlyph)
		};
		// AddRange keeps duplicates, so a glyph type also granted by a building appears more than
		// once in the pool.
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			this.glyphPool.AddRange(building.GlyphTypes);
		}
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Reset again right before the base placement, so the base sees only GoldMonkBoss whatever
		// the list holds at that point.
		this.bossTypeList.Clear();
		this.bossTypeList.Add(typeof(GoldMonkBoss));
		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	public override void PlaceShops()
	{
	}

	protected override void PlaceAltars()
	{
		this.godTypeList.Remove(typeof(GodDracul));
		this.godTypeList.Remove(typeof(GodMysteraAnnur));
		this.godTypeList.Remove(typeof(GodBinlor));
		this.godTypeList.Remove(typeof(GodGlowingGuardian));
		this.godTypeList.Remove(typeof(GodTikkiTooki));
		this.godTypeList.Remove(typeof(GodPactmaker));
		// Example: with four gods left and one Church_Conjunction preparation, three altars spawn;
		// with two gods left, only two; with none left, none.
		if (this.godTypeList.Count >= 1)
		{
			int numAltars = 2;
			foreach (BuildingSlot preparation in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if (preparation.GetType() == typeof(Church_Conjunction))
				{
					numAltars++;
				}
			}
			this.AddMultipleItemEvents(Mathf.Min(numAltars, this.godTypeList.Count), typeof(AltarSpawnEvent), new object[]
			{
				new Chooser(this.godTypeList.ToArray(), false)
			});
		}
	}
}
