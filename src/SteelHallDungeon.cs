/*
 * Sets up the Steel Hall dungeon with tougher enemy health and damage, three regions, a boss list,
 * a hard rating and its own music. Each Build first runs the base build, then swaps in five fixed
 * enemy types, trims them, and adds one random enemy and one random boss from the shared
 * InfoCarrier lists before building the level. Pickups add an illusion orb spawn event before the
 * base finalisation.
 */
using System;
using System.Linq;

using UnityEngine;

public class SteelHallDungeon : DungeonBuilderBase 
{
	
	public SteelHallDungeon() : base() 
	{
		enemyLowerBound = 0.6f;
		enemyUpperBound = .5f;

        enemyHealthToughness = 1.2f;
        enemyDamageToughness = 1.2f;

		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));

		bossTypeList.Add(typeof(AnimatedArmourBoss));
		
		addRandom = true;
		difficultyRating = Difficulty.Hard;

        introSongList.Clear();
        introSongList.Add("CreeplightIntro");

        normalSongList.Clear();
        normalSongList.Add("CreeplightLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
        base.Build(_gridManager, _isRoot);

        // The base build has already run, so clearing here throws away anything it left in the
        // enemy list before the fixed roster goes in.
        enemyTypeList.Clear();

		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(IllusionNaga));
        enemyTypeList.Add(typeof(SteelGolem));
        enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Warlock));

        // Trimming runs before the random extra type is added, so that extra type is never
        // trimmed.
        TrimEnemiesSelectively();

        int number = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
        enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[number]);

        int number2 = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
        bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[number2]);
		
		base.BuildLevel(_gridManager, new SymmetryGenerator(20, 20, 4, 4), new NecroTileset(), _isRoot);
	}

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(IllusionOrbItem)) }, new GridPos(-1, -1));
        base.FinalisePickups();
    }
}
