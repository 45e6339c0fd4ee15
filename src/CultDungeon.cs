/// <summary>
/// Dungeon definition with tougher enemy scaling, a fixed region pool, a goat set piece as its
/// child dungeon and CultBoss1 as its boss. Build replaces the enemy list after the base build,
/// then lays out an open-area level with an ice-cave tileset.
/// </summary>
public class CultDungeon : DungeonBuilderBase
{
	public CultDungeon()
	{
		enemyLowerBound = 0.4f;
		enemyUpperBound = 0.6f;
		enemyHealthToughness = 1.1f;
		enemyDamageToughness = 1.1f;

		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(TundraRegion01));
		regionPool.Add(typeof(TundraRegion02));

		childDungeons.Add(new CultGoatSetPiece());

		bossTypeList.Add(typeof(CultBoss1));

		difficultyRating = Difficulty.Hard;

		introSongList.Clear();
		introSongList.Add("CreeplightIntro");

		normalSongList.Clear();
		normalSongList.Add("CreeplightLoop");
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		// The enemy list from the base build is discarded and Cultist is listed three times.
		// Trimming runs before the random additions, so those additions are not subject to it.
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(Cultist));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(Zombie));
		TrimEnemiesSelectively();

		// One or two random types are drawn from InfoCarrier, and the second is skipped if it
		// draws the same index. EnemyTypes must not be empty, because Range(0, 0) returns 0 and
		// index 0 is then read.
		int randNum = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[randNum]);
		int randNum2 = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
		if(randNum2 != randNum)
        {
			enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[randNum2]);
		}

		base.BuildLevel(_gridManager, new OpenAreaGenerator(40, 20, 20, 1, 5, true), new IceCaveTileset(), _isRoot);
	}
}
