/*
 * Configures an easy starter dungeon with a level 5 StartBoss03, a SubStarter03 child dungeon,
 * starter music, no class bonus and hidden completion. SetGlyphs fills the glyph pool, and Build
 * runs the base build, then swaps in four enemy types before building a StandardGenerator level on
 * a ForestTileset.
 */
using System;
using System.Collections.Generic;

public class StartingDungeon03:StartingDungeonBase
{
    public StartingDungeon03()
    : base()
    {
        this.enemyLowerBound = 0.95f;
        this.enemyUpperBound = 0.55f;
        this.bossLevel = 5;
        this.childDungeons.Add(new SubStarter03());
        this.bossTypeList.Add(typeof(StartBoss03));
        this.difficultyRating = Difficulty.Easy;

        this.allowClassBonus = false;
        this.hideCompletion = true;
        this.introSongList.Clear();
        this.introSongList.Add("StarterIntro");

        this.normalSongList.Clear();
        this.normalSongList.Add("StarterLoop");
    }

    public override void SetGlyphs()
    {
        // The pool holds eight entries with repeats: two Fireball, three FirstStrike and three
        // WallBlast glyphs.
        this.glyphPool = new List<Type>() { typeof(FireballGlyph), typeof(FireballGlyph), typeof(FirstStrikeGlyph), typeof(FirstStrikeGlyph), typeof(WallBlastGlyph), typeof(WallBlastGlyph), typeof(FirstStrikeGlyph), typeof(WallBlastGlyph) };
        this.glyphPriority = 6;
        this.glyphNumber = 6;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // The list is cleared after base.Build, so only these four types are in it when BuildLevel
        // runs.
        this.enemyTypeList.Clear();
        this.enemyTypeList.Add(typeof(Zombie));
        this.enemyTypeList.Add(typeof(Warlock));
        this.enemyTypeList.Add(typeof(Goblin));
        this.enemyTypeList.Add(typeof(MeatMan));

        this.BuildLevel(_gridManager, new StandardGenerator(15, 15, 2, 4, false), new ForestTileset(), _isRoot);
    }
}
