using System;

/// <summary>
/// First starter dungeon: Easy rating, no class bonus, completion hidden, a SubStarter01 child and
/// a StartBoss01 boss at level 5. The default intro and loop music lists are cleared so that only
/// the starter tracks play.
/// </summary>
public class StartingDungeon01 : StartingDungeonBase
{
    public StartingDungeon01()
    {
        enemyLowerBound = 0.95f;
        enemyUpperBound = 0.55f;
        bossLevel = 5;
        childDungeons.Add(new SubStarter01());

        bossTypeList.Add(typeof(StartBoss01));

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
        // Eight entries made from three glyph types: FireballGlyph twice, RevealGlyph three times
        // and SwapGlyph three times.
        glyphPool = new System.Collections.Generic.List<Type>() { typeof(FireballGlyph), typeof(FireballGlyph), typeof(RevealGlyph), typeof(RevealGlyph), typeof(SwapGlyph), typeof(SwapGlyph), typeof(RevealGlyph), typeof(SwapGlyph) };
        glyphPriority = 6;
        glyphNumber = 6;
    }

    public override void Build(GridManager _gridManager, Boolean _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // Clearing after base.Build drops any enemy types the base added, so only these four are
        // used.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Zombie));
        enemyTypeList.Add(typeof(Warlock));
        enemyTypeList.Add(typeof(Goblin));
        enemyTypeList.Add(typeof(MeatMan));
        // Builds a 15x15 level with rooms of side 1 to 3 that may not overlap; by the standard
        // generator's rule it needs 90 dirt cells.
        BuildLevel(_gridManager, new StandardGenerator(15, 15, 1, 3, false), new CaveTileset(), _isRoot);
    }
}
