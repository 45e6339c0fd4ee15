/// <summary>
/// Dungeon of start puzzle 05: the fixed layout of TutorialPuzzleGenerator05, revealed, with its guards and boss placed by
/// hand.
/// </summary>
public class TutorialPuzzleDungeon05 : PuzzleDungeonBase
{
    public TutorialPuzzleDungeon05()
    {
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Emptied before BuildLevel runs, so building sees no enemy or boss types; the three
        // spawns below are placed by hand.
        enemyTypeList.Clear();
        bossTypeList.Clear();
        BuildLevel(_gridManager, new TutorialPuzzleGenerator05(), new DungeonTileset(), _isRoot);
        RevealGrid();
        InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
    }

    public override void PopulatePickups()
    {
        // Empties itemList rather than filling it.
        itemList.Clear();
    }

    protected override void FinalisePickups()
    {
        // Queued as spawn events at fixed cells; the boss, at (0,0), takes bossLevel, 3.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(2, 1)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(0, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleBoss01), bossLevel, myGrid, new GridPos(0, 0)));
        base.FinalisePickups();
        // Called after base.FinalisePickups, so any exit spawn events the base call added are
        // removed too.
        RemoveItemEventType(typeof(DungeonExitSpawnEvent));
    }
}
