/*
 * Builds an easy dungeon for the berserker path with softened enemy toughness (0.9 for health and
 * damage), an EasyWarlockBoss as boss, town music and no trophy drops. Build limits enemies to
 * four easy types and uses the standard generator with the dungeon tileset; altars are skipped and
 * no glyphs are granted.
 */
using UnityEngine;

public class EasyBerserkerDungeon : DungeonBuilderBase
{

    public EasyBerserkerDungeon()
    {
        // set the enemy range parameters
        enemyLowerBound         = 0.5f;
        enemyUpperBound         = 0.6f;
        enemyHealthToughness    = 0.9f;
        enemyDamageToughness    = 0.9f;

        bossTypeList.Add(typeof(EasyWarlockBoss));

        trophyDrops = false;

        difficultyRating = Difficulty.Easy;

        introSongList.Clear();
        introSongList.Add("HavendaleIntro");
        normalSongList.Clear();
        normalSongList.Add("HavendaleLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // add i-carrier stuffs
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        // set the allowable enemies
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(EasyBerserkerGoat));
        enemyTypeList.Add(typeof(EasyBerserkerWarlock));
        enemyTypeList.Add(typeof(EasyBerserkerTroll));
        enemyTypeList.Add(typeof(EasyBerserkerZombie));

        BuildLevel(_gridManager, new StandardGenerator(20, 20, 4, 4, true), new DungeonTileset(), _isRoot);
    }

    protected override void  PlaceAltars()
    {
    }

    public override void  SetGlyphs()
    {
        base.SetGlyphs();
        // Set to zero after the base setup, so any value the base assigned is overridden.
        glyphNumber = 0;
    }

}
