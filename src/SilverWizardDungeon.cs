/*
 * Configures an open-area level with a six-type enemy roster, the wizard boss, a fixed glyph pool
 * and no altars. After the level has been generated, Build registers SilverWizardHandler, which
 * teleports enemies whenever the player strikes, together with ChallengeRewardHandler.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// This class is a override of the DungeonBuilderBase class.
/// The level is an open area where enemies teleport whenever the player strikes.
/// </summary>
public class SilverWizardDungeon : DungeonBuilderBase
{
    public SilverWizardDungeon()
    {
        enemyLowerBound = 0.10f;
        enemyUpperBound = 0.95f;
        enemyHealthToughness = 1.0f;
        enemyDamageToughness = 1.0f;

        // Appends to the inherited boss list rather than clearing it first, so any entries already
        // there remain.
        bossTypeList.Add(typeof(SilverWizardBoss));

        introSongList.Clear();
        introSongList.Add("DenIntro");
        normalSongList.Clear();
        normalSongList.Add("DenLoop");
    }

    /// <summary>
    /// Builds the level. 
    /// </summary>
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;

        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(Goat));
        enemyTypeList.Add(typeof(IllusionNaga));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Gorgon));
        enemyTypeList.Add(typeof(Warlock));

        base.BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 1, 5, true), new NecroTileset(), _isRoot);

        EventManager.AddHandler(new SilverWizardHandler());
        EventManager.AddHandler(new ChallengeRewardHandler());

    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();

        // Replaces the pool the base set, then adds each kingdom building's glyph types; any type
        // a building also lists appears twice.
        glyphPool = new List<Type>() { typeof(FireballGlyph), typeof(SummonGlyph), typeof(MightGlyph), typeof(FirstStrikeGlyph),
                    typeof(KnockBackGlyph) , typeof(PetrifyGlyph), typeof(WallBlastGlyph), typeof(RevealGlyph), typeof(SwapGlyph)};

        foreach (BuildingBase b in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(b.GlyphTypes);
        }
        glyphPriority = 2;

    }
    /// <summary>
    /// Empty override, so this level places no altars.
    /// </summary>
    protected override void PlaceAltars()
    {

    }
}
