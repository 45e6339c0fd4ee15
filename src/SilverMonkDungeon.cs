/*
 * Turns the IckSwampDungeon level into a challenge level with a fixed boss, a reduced glyph pool
 * and a restricted set of altars. Build adds a challenge reward handler after the base build.
 * PlaceEnemies resets the boss list just before base placement. SetGlyphs swaps the base pool for
 * five glyphs plus those from each kingdom building. PlaceAltars removes six gods before choosing
 * altars.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SilverMonkDungeon : IckSwampDungeon
{
	public SilverMonkDungeon()
	{
		enemyHealthToughness = 1f;
		enemyDamageToughness = 1f;
		
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverMonkBoss));
		
		regionPool.Clear();
        secretRegionPool.Clear ();	
	}

	public override void Build(GridManager _gridManager, bool _isRoot) 
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		EventManager.AddHandler(new ChallengeRewardHandler());
	}

	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverMonkBoss));
		base.PlaceEnemies(_placeWeight, _upperBound);
	}

	public override void SetGlyphs()
	{
        base.SetGlyphs();

		// Assigning a new list discards what base.SetGlyphs built. Building glyphs are appended
		// afterwards, so a type can appear twice if a building lists it.
		glyphPool = new List<Type>()
        {
            typeof(FireballGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph),
			typeof(MightGlyph),
			typeof(KnockBackGlyph),
        };
		
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(building.GlyphTypes);
        }
	}

    protected override void PlaceAltars()
    {
		godTypeList.Remove(typeof(GodDracul));
		godTypeList.Remove(typeof(GodMysteraAnnur));
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodTikkiTooki));
		godTypeList.Remove(typeof(GodPactmaker));

		if (godTypeList.Count >= 1)
		{
			// Two altars by default, plus one per Church_Conjunction preparation, capped by the
			// gods left. One such building and three remaining gods give Min(3, 3) = 3. With no
			// gods left, nothing is queued.
			int godCount = 2;
			foreach (BuildingSlot building in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if (building.GetType() == typeof(Church_Conjunction))
				{
					godCount++;
				}
			}
			AddMultipleItemEvents(Mathf.Min(godCount, godTypeList.Count), typeof(AltarSpawnEvent), new Chooser(godTypeList.ToArray(), false));
		}
	}
}
