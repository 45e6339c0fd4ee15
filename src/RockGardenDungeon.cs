/// <summary>
/// Sets up a hard desert dungeon and builds it as a labyrinth. The constructor fills the region,
/// boss and music lists once. Build runs the base build, then rebuilds and trims the enemy list,
/// adds one random enemy type and one random boss type from the InfoCarrier pools, builds the
/// level, and registers a RockGardenHandler for the new grid. FinalisePickups queues five level-one
/// Golem spawns before the base step runs.
/// </summary>
public class RockGardenDungeon : DungeonBuilderBase 
{
	public RockGardenDungeon()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(DesertRegion01));
		regionPool.Add(typeof(DesertRegion02));
		
		//Modify difficulty per enemy
		enemyLowerBound = 0.7f;
		enemyUpperBound = 0.4f;
		enemyHealthToughness = 1.0f; 
		enemyDamageToughness = 1.0f;
		
		bossTypeList.Add(typeof(RockGardenBoss1));
		bossTypeList.Add(typeof(RockGardenBoss2));
		
		addRandom = true;
		difficultyRating = Difficulty.Hard;
		
		// Clearing first removes whatever the base constructor put here, so exactly one intro
		// track is left.
		introSongList.Clear();
		introSongList.Add("DesertIntro");
		
		normalSongList.Clear();
		normalSongList.Add("DesertLoop");
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		//The list of enemies that will be possible in the dungeon
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(RockTroll));
		// The four core types are listed twice and the plants once each, so the core types make up
		// two entries apiece.
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(RockTroll));
		enemyTypeList.Add(typeof(AcidSpoonPlant));
		enemyTypeList.Add(typeof(ManaBurnSpoonPlant));
		enemyTypeList.Add(typeof(PoisonSpoonPlant));
		enemyTypeList.Add(typeof(AcidPlant));
		enemyTypeList.Add(typeof(ManaBurnPlant));
		enemyTypeList.Add(typeof(PoisonPlant));
		TrimEnemiesSelectively();
		// The extra enemy type is picked after the trim above, so the trim cannot remove it. Range
		// leaves out its upper bound, so the pool must not be empty.
		int enemySelect = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemySelect]);
		// The boss list is not cleared here, so each Build call adds one more random boss to the
		// two that the constructor added.
		int bossSelect = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().BossTypes.Count);
		bossTypeList.Add(InfoCarrier.GetInfoCarrier().BossTypes[bossSelect]);
		
		BuildLevel(_gridManager, new LabyrinthGenerator(true), new DesertTileset(), _isRoot);
		EventManager.AddHandler(new RockGardenHandler(myGrid));
	}
	
	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 1, myGrid, new GridPos(-1,-1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 1, myGrid, new GridPos(-1,-1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 1, myGrid, new GridPos(-1,-1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 1, myGrid, new GridPos(-1,-1)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 1, myGrid, new GridPos(-1,-1)));
		base.FinalisePickups();
	}
}
