/// <summary>
/// Second tower level, added as the child of Tower_Level01. Its toughness rises to 1.2 for enemy
/// health and damage, Tower_Level03 is its own child, and it is built by StandardGenerator(7, 7, 2,
/// 2, true) on EgyptTileset. Before the base pickups, it queues five Bandit spawn events and an
/// altar for GodTikkiTooki, each at a default GridPos.
/// </summary>
public class Tower_Level02 : DungeonBuilderBase
{
    public Tower_Level02()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.3f;
        enemyHealthToughness = 1.2f;
        enemyDamageToughness = 1.2f;
        childDungeons.Add(new Tower_Level03());
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new StandardGenerator(7, 7, 2, 2, true), new EgyptTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 9, myGrid, new GridPos(), null));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodTikkiTooki() }, new GridPos());

        base.FinalisePickups();
    }
}
