/// <summary>
/// Same setup as Tower_Final: same generator, tileset, bounds, toughness and source position (8,
/// 8). The only difference is that its queued spawn event at (2, 2) is for ViciousGoatTowerBoss
/// instead.
/// </summary>
public class Tower_Final_Vicious : DungeonBuilderBase
{
    public Tower_Final_Vicious()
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
        EnemySpawnEvent spawner = new EnemySpawnEvent(typeof(ViciousGoatTowerBoss), 10, myGrid, new GridPos(2, 2), null);
        EventManager.AddEvent(spawner);

        base.FinalisePickups();
    }
}
