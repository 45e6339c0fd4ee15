/// <summary>
/// Hard dungeon with 1.1 health and damage toughness and two regions. Build replaces the enemy
/// roster with every type in InfoCarrier's EnemyTypes, then builds the level with a
/// StandardGenerator and the DungeonPain tileset.
/// </summary>
public class SmallDungeon : DungeonBuilderBase
{
    public SmallDungeon()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;

        enemyHealthToughness = 1.1f;
        enemyDamageToughness = 1.1f;

        regionPool.Add(typeof(GlobalRegion01));
        regionPool.Add(typeof(CitySurroundsRegion01));

        difficultyRating = Difficulty.Hard;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        enemyTypeList.Clear();

        enemyTypeList.AddRange(InfoCarrier.GetInfoCarrier().EnemyTypes);

        base.BuildLevel(_gridManager, new StandardGenerator(17, 17, 3, 3, false), new DungeonPainTileset(), _isRoot);
    }
}
