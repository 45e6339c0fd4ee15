/*
 * Builds the gold blood mage dungeon on SpawnCaveDungeon. The constructor turns off trophy drops,
 * limits bosses to GoldBloodMageBoss, empties the region pools and sets naga music. It places no
 * altars and rebuilds the glyph pool with priority 2. Build marks it as not a value dungeon and
 * registers GoldBloodMageHandler to drive the boss's healing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoldBloodMageDungeon : SpawnCaveDungeon
{

    public GoldBloodMageDungeon()
    {
        trophyDrops = false;
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldBloodMageBoss));

        regionPool.Clear();
        secretRegionPool.Clear();

        introSongList.Clear();
        introSongList.Add("NagaIntro_1");
        normalSongList.Clear();
        normalSongList.Add("NagaLoop_1");
        
    }

    protected override void PlaceAltars()
    {
        // no altars to spawn
    }

    #region Glyph

    public override void SetGlyphs()
    {
        base.SetGlyphs();

        // Replaces the pool the base call produced, so only these nine glyphs plus every kingdom
        // building's glyph types are offered.
        glyphPool = new List<System.Type>();

        glyphPool.Add(typeof(FireballGlyph));
        glyphPool.Add(typeof(KnockBackGlyph));
        glyphPool.Add(typeof(FirstStrikeGlyph));
        glyphPool.Add(typeof(MightGlyph));
        glyphPool.Add(typeof(PetrifyGlyph));
        glyphPool.Add(typeof(WallBlastGlyph));
        glyphPool.Add(typeof(SummonGlyph));
        glyphPool.Add(typeof(RevealGlyph));
        glyphPool.Add(typeof(SwapGlyph));

        foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
        {
            glyphPool.AddRange(building.GlyphTypes);
        }

        glyphPriority = 2;
    }

    #endregion

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        EventManager.AddHandler(new GoldBloodMageHandler());
    }

    
    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
        // Reset right before base placement, so the blood mage is the only boss type it sees.
        bossTypeList.Clear();
        bossTypeList.Add(typeof(GoldBloodMageBoss));

        base.PlaceEnemies(_placeWeight, _upperBound);
    }

}
