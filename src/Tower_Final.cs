/// <summary>
/// Final tower level, built with GaanTeletFinalGenerator and DungeonTileset from source position
/// (8, 8). Before the base pickups, it queues an EnemySpawnEvent for GoatTowerBoss at grid position
/// (2, 2).
/// </summary>
public class Tower_Final : DungeonBuilderBase
{
    public Tower_Final()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1f;
        enemyDamageToughness = 1f;
        sourcePos = new GridPos(8, 8);
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new GaanTeletFinalGenerator(), new DungeonTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        EnemySpawnEvent spawner = new EnemySpawnEvent(typeof(GoatTowerBoss), 10, myGrid, new GridPos(2, 2), null);
        EventManager.AddEvent(spawner);

        base.FinalisePickups();
    }
}
