/// <summary>
/// Second halfling puzzle dungeon, with a boss level of 4. Build generates
/// HalflingPuzzleGenerator02's board, reveals it, then gives the player first strike, fireball and
/// might glyphs plus a shield; it registers no tip handler. FinalisePickups places five enemies and
/// the level-4 boss.
/// </summary>
public class HalflingPuzzleDungeon02 : PuzzleDungeonBase
{
    public HalflingPuzzleDungeon02()
    {
        bossLevel = 4;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new HalflingPuzzleGenerator02(), new DungeonTileset(), _isRoot);
        RevealGrid();
        // _event is reused as a variable, but each AddEvent receives a newly created item.
        InventoryItem _event = new FirstStrikeGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _event));
        _event = new FireballGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _event));
        _event = new MightGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _event));
        _event = new ShieldItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _event));
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        // Every spot is Passable in Generator02's layout. The player starts at (2, 2), so this
        // goblin blocks the only exit upward. The boss at (4, 0) is separated from (2, 0) by the
        // Destructible cell (3, 0).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinHalfling02), 2, myGrid, new GridPos(2, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 2, myGrid, new GridPos(1, 0), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManHalfling), 2, myGrid, new GridPos(0, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinHalfling), 2, myGrid, new GridPos(2, 4), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieHalfling), 3, myGrid, new GridPos(4, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(HalflingPuzzleBoss02), 4, myGrid, new GridPos(4, 0), null));
        // (4, 4) is the bottom-right corner of the 5 by 5 board; the signpost appears only when
        // PuzzleTries exceeds 1.
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Halfling02_Hint") }, new GridPos(4, 4));
        }
        base.FinalisePickups();
    }
}
