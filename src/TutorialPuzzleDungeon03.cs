/// <summary>
/// Dungeon of start puzzle three (a thief): the start puzzle corridor, revealed, with its guards and
/// boss placed by hand.
/// </summary>
public class TutorialPuzzleDungeon03 : PuzzleDungeonBase
{
    public TutorialPuzzleDungeon03()
    {
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        enemyTypeList.Clear();
        bossTypeList.Clear();
        BuildLevel(_gridManager, new StartPuzzleGenerator01(), new DungeonTileset(), _isRoot);
        RevealGrid();
        InfoCarrier.GetInfoCarrier().ShopItemTypes.Clear();
    }

    public override void PopulatePickups()
    {
        itemList.Clear();
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(4, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(6, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleBoss01), bossLevel, myGrid, new GridPos(6, 1)));
        base.FinalisePickups();
        RemoveItemEventType(typeof(DungeonExitSpawnEvent));
    }
}
