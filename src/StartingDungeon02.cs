using System;
using System.Collections.Generic;

/// <summary>
/// Second starter dungeon: Easy rating, no class bonus, completion hidden, a SubStarter02 child and
/// a StartBoss02 boss at level 5. It keeps only the starter intro and loop music and uses a
/// Fireball, Might and Summon glyph pool.
/// </summary>
public class StartingDungeon02 : StartingDungeonBase
{
    public StartingDungeon02()
    {
        enemyLowerBound = 0.95f;
        enemyUpperBound = 0.55f;
        bossLevel = 5;
        childDungeons.Add(new SubStarter02());

        bossTypeList.Add(typeof(StartBoss02));

        difficultyRating = Difficulty.Easy;
        allowClassBonus = false;
        hideCompletion = true;

        introSongList.Clear();
        introSongList.Add("StarterIntro");

        normalSongList.Clear();
        normalSongList.Add("StarterLoop");
    }

    public override void SetGlyphs()
    {
        // Eight entries made from three glyph types: FireballGlyph twice, MightGlyph three times
        // and SummonGlyph three times.
        glyphPool = new List<System.Type>() { typeof(FireballGlyph), typeof(FireballGlyph), typeof(MightGlyph), typeof(MightGlyph), typeof(SummonGlyph), typeof(SummonGlyph), typeof(MightGlyph), typeof(SummonGlyph) };
        glyphPriority = 6;
        glyphNumber = 6;
    }

    public override void Build(GridManager _gridManager, Boolean _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // Any enemy types added by base.Build are discarded, and the same four starter enemies are
        // used.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(Goblin));
        enemyTypeList.Add(typeof(MeatMan));
        // Builds a 15x15 level with rooms of side 2 to 4, where rooms may overlap, using the
        // dungeon tileset.
        BuildLevel(_gridManager, new StandardGenerator(15, 15, 2, 4, true), new DungeonTileset(), _isRoot);
    }
}
