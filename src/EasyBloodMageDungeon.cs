/*
 * Builds an easy dark-forest dungeon for the blood mage path. The constructor sets enemy scaling,
 * the boss type and music. Build limits enemies to five types, generates an open-area level, then
 * registers an EasyBloodMageHandler that drives the boss sequence. Altars are skipped, and five
 * glyphs are drawn from a pool holding only FireballGlyph.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EasyBloodMageDungeon : DungeonBuilderBase
{
    public EasyBloodMageDungeon()
    {
        // set the enemy range parameters
        enemyLowerBound         = 0.5f;
        enemyUpperBound         = 0.6f;
        enemyHealthToughness    = 0.9f;
        enemyDamageToughness    = 0.9f;

        bossTypeList.Add(typeof(EasyBloodMageBoss));

        trophyDrops = false;

        difficultyRating = Difficulty.Easy;

        introSongList.Clear();
        introSongList.Add("CreeplightIntro");
        normalSongList.Clear();
        normalSongList.Add("CreeplightLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // add i-carrier stuffs
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        // set the allowable enemies
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(EasyBloodMageSerpent));
        enemyTypeList.Add(typeof(Cultist));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(Wraith));
        enemyTypeList.Add(typeof(Rusalka));

        BuildLevel(_gridManager, new OpenAreaGenerator(30, 20, 20, 2, 5, true), new DarkForestTileset(), _isRoot);

        // Registered after BuildLevel, one per Build call; each new handler starts with its own
        // villager count and boss flag.
        EventManager.AddHandler(new EasyBloodMageHandler());
    }

    protected override void  PlaceAltars()
    {
    }

    public override void  SetGlyphs()
    {
        base.SetGlyphs();
        glyphPool = new List<Type>() { typeof(FireballGlyph), typeof(FireballGlyph), typeof(FireballGlyph), typeof(FireballGlyph), typeof(FireballGlyph) };
        glyphNumber = 5;
    }

}
