/*
 * Builds an easy ice-cave dungeon for the assassin path. The constructor sets enemy scaling, the
 * boss type, music and difficulty. Build restricts the enemy types, generates the level and hands
 * the player a contract item. Altar placement is switched off, two glyphs are drawn from a
 * two-entry pool, and FinalisePickups queues a fixed batch of spawns before the base finalisation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EasyAssassinDungeon : DungeonBuilderBase
{
    public EasyAssassinDungeon()
    {
        // set the enemy range parameters
        enemyLowerBound         = 0.5f;
        enemyUpperBound         = 0.6f;
        enemyHealthToughness    = 1.1f;
        enemyDamageToughness    = 1.1f;
        bossLevel               = 7;

        bossTypeList.Add(typeof(EasyAssassinBoss));

        trophyDrops = false;

        difficultyRating = Difficulty.Easy;

        introSongList.Clear();
        introSongList.Add("TundraIntro");
        normalSongList.Clear();
        normalSongList.Add("TundraLoop");
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        // add i-carrier stuffs
        InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
        // set the allowable enemies
        enemyTypeList.Clear();
        enemyTypeList.Add(typeof(FrozenZombie));
        enemyTypeList.Add(typeof(EasyAssassinTroll));
        enemyTypeList.Add(typeof(MeatMan));

        // The enemy list is refilled before BuildLevel is called, so it is already in place when
        // the level is built.
        BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 1, 5, true), new IceCaveTileset(), _isRoot);
       
        InventoryItem ai = new AssassinContractItem_01();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), ai));

    }

    /// <summary>
    /// Empty override, so the base altar placement does not run for this dungeon.
    /// </summary>
    protected override void  PlaceAltars()
    {
    }

    public override void  SetGlyphs()
    {
        base.SetGlyphs();
        glyphPool = new List<Type>() { typeof(MightGlyph), typeof(PetrifyGlyph) };
        glyphNumber = 2;
    }

    protected override void FinalisePickups()
    {
        TextManager lTextManager = TextManager.getTextManager();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(FrozenZombie), 5, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(FrozenZombie), 5, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(FrozenZombie), 5, myGrid, new GridPos(), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 4, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 4, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 4, myGrid, new GridPos(), null));

        // Fifteen EasyAssassinTroll spawns with argument 1 are added to the three FrozenZombie
        // (argument 5) and three MeatMan (argument 4) spawns above, all at a default GridPos.
        for (int i = 0; i < 15; i++)
        {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyAssassinTroll), 1, myGrid, new GridPos(), null));
        }
            
        // Called last, after every spawn event has been queued.
        base.FinalisePickups();
    }

}
