/*
 * Configures a dungeon with one boss type on level 10, equal lower and upper enemy bounds, 1.4
 * toughness multipliers and a single intro and loop song, then builds a 20 by 20 island layout
 * with the Egypt tileset. Altars are limited to GodTaurog and glyphs to a fixed pool of five.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class GoldTransmuterDungeon : DungeonBuilderBase
{
    public GoldTransmuterDungeon() :
        base()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;

        enemyHealthToughness = 1.4f;
        enemyDamageToughness = 1.4f;

        bossLevel = 10;

        bossTypeList.Add(typeof(GoldTransmuterBoss));

        introSongList.Clear();
        introSongList.Add("DragonIsleIntro_2");

        normalSongList.Clear();
        normalSongList.Add("DragonIsleLoop_2");

    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // Set after the base Build and before BuildLevel, marking this run as not a value dungeon.
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        base.BuildLevel(_gridManager, new IslandGenerator(20 /* x size */, 20 /* y size */, 2f /* max size */, 6f /* max distance */, true /* clear areas */, true, 0 /* bridge width */, false), new EgyptTileset(), _isRoot);

    }

    protected override void PlaceAltars()
    {
        godTypeList.Clear();
        godTypeList.Add(typeof(GodTaurog));

        base.PlaceAltars();
    }

    public override void SetGlyphs()
    {
        base.SetGlyphs();

        glyphPool = new List<Type>() { typeof(FireballGlyph), typeof(MightGlyph), typeof(WallBlastGlyph), typeof(PetrifyGlyph), typeof(SummonGlyph) };
        glyphNumber = 5;
    }
}
