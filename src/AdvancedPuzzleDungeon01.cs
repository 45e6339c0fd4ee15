/// <summary>
/// Puzzle dungeon built from AdvancedPuzzleGenerator01 with the damp tileset and a fully revealed
/// grid. FinalisePickups queues a sword and a swap glyph with zero conversion value, three puzzle
/// enemies, the level 3 boss at (4,4), and 5 experience for the player. It then adds a hint
/// signpost on retries.
/// </summary>
public class AdvancedPuzzleDungeon01 : PuzzleDungeonBase
{
    public AdvancedPuzzleDungeon01()
        : base()
    {
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator01(), new DungeonDampTileset(), _isRoot);
        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4, 7), new ReallyBigSwordItem()));
        InventoryItem inventoryItem = new SwapGlyph();
        inventoryItem.ConversionValue = 0;
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4, 1), inventoryItem));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManAdvanced), 1, myGrid, new GridPos(6, 7), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManAdvanced02), 1, myGrid, new GridPos(7, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManAdvanced04), 2, myGrid, new GridPos(2, 1), null));
        // The spawn level 3 matches bossLevel set in the constructor.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss01), 3, myGrid, new GridPos(4, 4), null));
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 5));
        // PuzzleTries above 1 means the hint signpost appears only on retries, never on the first
        // attempt.
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Advanced01_Hint") }, new GridPos(2, 7));
        }
        // The base version runs only after every puzzle event has been queued.
        base.FinalisePickups();
    }
}
