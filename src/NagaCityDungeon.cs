/*
 * Configures the naga city dungeon: its region pool, enemy bounds, 1.5 toughness, the arena set
 * piece as a child dungeon, its boss, difficulty and naga music. Build first runs the base builder
 * and then replaces the enemy and boss lists. It then builds the swamp ruin level and registers a
 * NagaCityHandler for the arena logic.
 */
using System;
using UnityEngine;

public class NagaCityDungeon : DungeonBuilderBase
{
    public NagaCityDungeon()
    {
        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(SwampRegion01));
        regionPool.Add(typeof(SwampRegion02));

        enemyLowerBound = 0.75f;
        enemyUpperBound = 0.40f;

        enemyHealthToughness = 1.50f;
        enemyDamageToughness = 1.50f;

        childDungeons.Add(new NagaArenaSetPiece());
        bossTypeList.Add(typeof(NagaPrinceBoss02));

        difficultyRating = Difficulty.Vicious;

        introSongList.Clear();
        introSongList.Add("NagaIntro_1");

        normalSongList.Clear();
        normalSongList.Add("NagaLoop_1");
    }

    protected override void PlaceAltars()
    {
        if (isRoot && godTypeList.Count >= 1)
        {
            int foundConjunction = 0;

            foreach (BuildingSlot _slot in InfoCarrier.GetInfoCarrier().Preparations)
            {
                if (_slot.GetType() == typeof(Church_Conjunction))
                {
                    foundConjunction = 1;
                }
                if (_slot.GetType().IsSubclassOf(typeof(Church_ChooseGod)))
                {
                    foundConjunction = 1;
                }
            }

            // foundConjunction is only 0 or 1, so this queues at most one altar, and only for the
            // root dungeon with at least one god type. The preparations must also include a
            // Church_Conjunction or a strict subclass of Church_ChooseGod; IsSubclassOf excludes
            // the base type itself.
            AddMultipleItemEvents(Mathf.Min(foundConjunction, godTypeList.Count), typeof(AltarSpawnEvent), new object[] { new Chooser(godTypeList.ToArray(), false) });
        }
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // The lists are refilled after base.Build, so these types are the ones in force when
        // BuildLevel runs.
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(Naga));
        enemyTypeList.Add(typeof(Serpent));
        enemyTypeList.Add(typeof(GooBlob));
        enemyTypeList.Add(typeof(AcidBlob));
        enemyTypeList.Add(typeof(Gorgon));
        enemyTypeList.Add(typeof(Vampire));
        enemyTypeList.Add(typeof(ViperSerpent));
        enemyTypeList.Add(typeof(DragonSpawn));

        bossTypeList.Clear();
        bossTypeList.Add(typeof(NagaPrinceBoss02));

        BuildLevel(_gridManager,
                        new StandardGenerator(20, 20, 3, 3, false),
                        new SwampRuinTileset(),
                        _isRoot);

        // Each Build registers a new arena handler once the level exists.
        EventManager.AddHandler(new NagaCityHandler());
    }
}
