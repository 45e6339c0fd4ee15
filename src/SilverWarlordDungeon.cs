using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// This class is a override of the RevenantDungeon class.
/// Slain enemies return as goats that chase the player.
/// </summary>
public class SilverWarlordDungeon : RevenantDungeon
{
    public SilverWarlordDungeon()
    {
        enemyHealthToughness = 1.0f;
        enemyDamageToughness = 1.0f;

        bossTypeList.Clear();
        bossTypeList.Add(typeof(SilverWarlordBoss));

        regionPool.Clear();
        secretRegionPool.Clear();

    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // base.Build brings in the revenant setup; the warlord handlers are added on top of it.
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        EventManager.AddHandler(new SilverWarlordHandler());
        // The challenge reward handler is registered for this dungeon.
        EventManager.AddHandler(new ChallengeRewardHandler());

    }

    protected override void FinalisePickups()
    {
        base.FinalisePickups();

        // The revenant handler is removed only after pickups are finalised, so it still takes part
        // in the build but not in play.
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(RevenantDungeonHandler)));
    }

    /// <summary>
    /// Place the enemies for this level, making sure the warlord is the boss.
    /// </summary>
    /// <param name="_placeWeight">Weighting for how likely this enemy type is to appear on this level (0.0...1.0).</param>
    /// <param name="_upperBound">Upper randomisation bound for enemy levels (as percentage of dungeon depth).</param>
    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // The list is reset again here, since the revenant base could have changed it after
        // construction.
        bossTypeList.Clear();

        bossTypeList.Add(typeof(SilverWarlordBoss));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();

        // This replaces the pool that base.SetGlyphs built, then adds the kingdom buildings'
        // glyphs; duplicates stay.
        glyphPool = new List<Type>() { typeof(FireballGlyph), typeof(SummonGlyph), typeof(SwapGlyph), typeof(PetrifyGlyph), typeof(KnockBackGlyph) };

        foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(b.GlyphTypes);
        }
    }
    protected override void PlaceAltars()
    {
        godTypeList.Remove(typeof(GodDracul));
        godTypeList.Remove(typeof(GodMysteraAnnur));
        godTypeList.Remove(typeof(GodJehoraJeheyu));
        godTypeList.Remove(typeof(GodGlowingGuardian));
        godTypeList.Remove(typeof(GodTaurog));
        godTypeList.Remove(typeof(GodBinlor));

        if (godTypeList.Count >= 1)
        {
            // by default two altars
            int altarCount = 2;

            // if a Conjunction shard was preparated, add one more altar
            foreach (BuildingSlot prep in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (prep.GetType() == typeof(Church_Conjunction))
                {
                    altarCount++;
                }
            }

            // Capped by the number of gods, as the chooser does not repeat.
            AddMultipleItemEvents(Math.Min(altarCount, godTypeList.Count), typeof(AltarSpawnEvent),
                new Chooser(godTypeList.ToArray(), _choiceRepeats: false));
        }
    }

}
