/*
 * Builds a desert island challenge level around the two-stage sorcerer boss, with trophy drops
 * off. The constructor sets enemy bounds, boss and songs and leaves toughness unset. Build picks
 * six enemy types and the island generator. SetGlyphs swaps the pool for nine glyphs plus building
 * glyphs and sets glyph priority to 2. PlaceAltars removes six gods and queues the remaining
 * altars.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SilverSorcererDungeon : DungeonBuilderBase
{
	public SilverSorcererDungeon()
	{
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.6f;
		
		// The boss list is not cleared, so this adds to whatever the base constructor put there.
		bossTypeList.Add(typeof(SilverSorcererBoss));
		
		trophyDrops = false;
		
		introSongList.Clear();
		introSongList.Add("GrottoIntro");
		
		normalSongList.Clear();
		normalSongList.Add("GrottoLoop2");
	}

	public override void Build(GridManager _gridManager, bool _isRoot) 
	{
		base.Build(_gridManager, _isRoot);

		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Djinn));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(DesertTroll));
		enemyTypeList.Add(typeof(GoldSorcererGooBlob));
		enemyTypeList.Add(typeof(Imp));
		
		BuildLevel(_gridManager, new IslandGenerator(20, 20, 2f, 5f, true, false, 0, true), new EgyptTileset(), _isRoot);
	}

	public override void SetGlyphs()
	{
        base.SetGlyphs();

		// The base pool is discarded. Glyph types from every kingdom building are appended
		// afterwards, duplicates included.
		glyphPool = new List<Type>()
        {
            typeof(FireballGlyph),
			typeof(WallBlastGlyph),
			typeof(MightGlyph),
			typeof(FirstStrikeGlyph),
			typeof(KnockBackGlyph),
			typeof(PetrifyGlyph),
			typeof(SummonGlyph),
			typeof(RevealGlyph),
			typeof(SwapGlyph),
        };
		
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(building.GlyphTypes);
        }

		glyphPriority = 2;
	}

    protected override void PlaceAltars()
    {
		godTypeList.Remove(typeof(GodEarthmother));
		godTypeList.Remove(typeof(GodDracul));
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodPactmaker));
		godTypeList.Remove(typeof(GodTaurog));

		// With no gods left after the removals, no altar is queued. With four left and no
		// Church_Conjunction preparation, Min(2, 4) queues two.
		if (godTypeList.Count >= 1)
		{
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
