/*
 * Adapts the rock garden dungeon into a fight against four gold warlord boss variants: toughness
 * multipliers and bounds are reset, region pools cleared, trophy drops turned off, and a
 * GoldWarlordHandler is registered on the built grid. Enemy and boss lists are rebuilt just before
 * placement, glyphs come from a fixed pool plus those of every kingdom building, and altars are
 * drawn from the remaining gods with a count raised by Church_Conjunction preparations.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoldWarlordDungeon : RockGardenDungeon
{
    public GoldWarlordDungeon()
    {
        trophyDrops = false;

        enemyHealthToughness = 1.0f;
        enemyDamageToughness = 1.0f;
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;

        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldWarlordBoss));
        bossTypeList.Add(typeof(GoldWarlordBoss01));
        bossTypeList.Add(typeof(GoldWarlordBoss02));
        bossTypeList.Add(typeof(GoldWarlordBoss03));

        regionPool.Clear();
        secretRegionPool.Clear();
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        

        EventManager.AddHandler(new GoldWarlordHandler(myGrid));
    }

    protected override void FinalisePickups()
    {
        base.FinalisePickups();
        // The RockGardenHandler found by type is unregistered after the base has finalised
        // pickups.
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(RockGardenHandler)));
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();

        glyphPool = new List<Type>() { typeof(FireballGlyph), typeof(WallBlastGlyph), typeof(FirstStrikeGlyph), typeof(KnockBackGlyph), typeof(PetrifyGlyph), typeof(MightGlyph), typeof(SummonGlyph), typeof(RevealGlyph), typeof(SwapGlyph) };
        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(building.GlyphTypes);
        }
        glyphPriority = 2;
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Resetting both lists right before the base placement drops any entries added to them
        // since the constructor.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldWarlordBoss));
        bossTypeList.Add(typeof(GoldWarlordBoss01));
        bossTypeList.Add(typeof(GoldWarlordBoss02));
        bossTypeList.Add(typeof(GoldWarlordBoss03));

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(DragonSpawn));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(RockTroll));
        enemyTypeList.Add(typeof(AcidHornPlant));
        enemyTypeList.Add(typeof(ManaBurnHornPlant));
        enemyTypeList.Add(typeof(PoisonHornPlant));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    protected override void PlaceAltars()
    {
        // List.Remove leaves the list unchanged when a god is absent, so these calls work whatever
        // the base list held.
        godTypeList.Remove(typeof(GodPactmaker));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodTikkiTooki));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodTaurog));
        godTypeList.Remove(typeof(GodBinlor));

        if (godTypeList.Count >= 1)
        {
            // Two altars plus one for each Church_Conjunction preparation, capped by the gods
            // left; e.g. one such slot with five gods gives 3 altars, with only two gods it gives
            // 2.
            int count = 2;
            foreach (BuildingSlot slot in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (slot.GetType() == typeof(Church_Conjunction))
                    count++;
            }
            this.AddMultipleItemEvents(Mathf.Min(count, godTypeList.Count), typeof(AltarSpawnEvent), new Chooser(godTypeList.ToArray(), false));
        }
    }

}
