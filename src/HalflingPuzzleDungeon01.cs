/// <summary>
/// First halfling puzzle dungeon, with a boss level of 3. Build generates the board from
/// HalflingPuzzleGenerator01, gives the player a FirstStrikeGlyph, reveals the grid and registers
/// HalflingPuzzle01Handler so the first enemy spawn shows a tip. FinalisePickups places fixed items
/// and enemies before the base method runs.
/// </summary>
public class HalflingPuzzleDungeon01 : PuzzleDungeonBase
{
    public HalflingPuzzleDungeon01()
    {
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new HalflingPuzzleGenerator01(), new DungeonTileset(), _isRoot);
        InventoryItem _event = new FirstStrikeGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _event));
        RevealGrid();
        EventManager.AddHandler(new HalflingPuzzle01Handler());
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        // Every position used here is a Passable cell in HalflingPuzzleGenerator01's layout; keep
        // the two matched if either changes.
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 4), new MightGlyph()));
        EventManager.AddEvent(new AttackSpawnEvent(myGrid, new GridPos(1, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, new GridPos(1, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 2, myGrid, new GridPos(2, 4), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(4, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(4, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(0, 0), null));
        // The boss spawns at level 3, the same value as bossLevel.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(HalflingPuzzleBoss01), 3, myGrid, new GridPos(4, 0), null));
        // The hint signpost appears only from the second attempt on: with PuzzleTries at 1 none is
        // placed, and at 2 it is.
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Halfling01_Hint") }, new GridPos(3, 1));
        }
        base.FinalisePickups();
    }
}
