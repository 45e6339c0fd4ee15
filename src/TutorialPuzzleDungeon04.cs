/// <summary>
/// Dungeon of start puzzle 04: the fixed layout of TutorialPuzzleGenerator04, revealed, with its guards and boss placed by
/// hand.
/// </summary>
public class TutorialPuzzleDungeon04 : PuzzleDungeonBase
{
    public TutorialPuzzleDungeon04()
    {
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        // Both type lists are emptied before BuildLevel runs, so the level is built with no enemy
        // or boss types to draw from.
        enemyTypeList.Clear();
        bossTypeList.Clear();
        BuildLevel(_gridManager, new TutorialPuzzleGenerator04(), new DungeonTileset(), _isRoot);
        RevealGrid();
        // Clears the shop item types held by the shared InfoCarrier, not a list belonging to this
        // dungeon.
        InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
    }

    public override void PopulatePickups()
    {
        itemList.Clear();
    }

    protected override void FinalisePickups()
    {
        // Spawns go out as queued events at fixed cells; the boss takes bossLevel, which the
        // constructor sets to 3.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(2, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(6, 7)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleBoss01), bossLevel, myGrid, new GridPos(7, 5)));
        base.FinalisePickups();
        RemoveItemEventType(typeof(DungeonExitSpawnEvent));
    }
}
