/*
 * Sets up a vicious ice-cave dungeon with a global and two tundra regions, a child set piece and
 * its own music lists. On Build it replaces the enemy and boss lists, generates a standard level
 * and registers NamtarDungeonHandler.
 */
using UnityEngine;

public class NamtarDungeon : DungeonBuilderBase
{
  public NamtarDungeon()
    : base()
  {
    enemyLowerBound = 0.6f;
    enemyUpperBound = 0.5f;
    this.regionPool.Add(typeof(GlobalRegion01));
    this.regionPool.Add(typeof(TundraRegion01));
    this.regionPool.Add(typeof(TundraRegion02));
    this.childDungeons.Add(new NamtarSetPiece01());

    this.bossTypeList.Add(typeof(NamtarBoss1));

    this.difficultyRating = Difficulty.Vicious;

    this.enemyHealthToughness = 1.5f;
    this.enemyDamageToughness = 1.5f;

    introSongList.Clear();
    introSongList.Add("NamtarIntro");
    normalSongList.Clear();
    normalSongList.Add("NamtarLoop");
  }

  public override void Build(GridManager _gridManager, bool _isRoot)
  {
    // base.Build runs first, so the lists set below are the ones in place when BuildLevel runs.
    base.Build(_gridManager, _isRoot);
    enemyTypeList.Clear();
    enemyTypeList.Add(typeof(Zombie));
    enemyTypeList.Add(typeof(Shade));
    enemyTypeList.Add(typeof(ViperSerpent));
    enemyTypeList.Add(typeof(IceTroll));
    enemyTypeList.Add(typeof(Warlock));

    enemyTypeList.Add(typeof(GooBlob));
    // Random.Range with ints excludes the upper bound, so the index lies in [0, Count) and
    // EnemyTypes must be non-empty. With a Count of 4, for example, it picks 0 to 3, which adds a
    // seventh type to the pool.
    int enemyIndex = UnityEngine.Random.Range(0, InfoCarrier.GetInfoCarrier().EnemyTypes.Count);
    enemyTypeList.Add(InfoCarrier.GetInfoCarrier().EnemyTypes[enemyIndex]);

    // The constructor's single NamtarBoss1 entry is replaced by NamtarBoss1 and NamtarBoss6.
    bossTypeList.Clear();
    bossTypeList.Add(typeof(NamtarBoss1));
    bossTypeList.Add(typeof(NamtarBoss6));

    base.BuildLevel(_gridManager, new StandardGenerator(20, 20, 5, 6, false), new IceCaveTileset(), _isRoot);
    EventManager.AddHandler(new NamtarDungeonHandler());
  }
}
