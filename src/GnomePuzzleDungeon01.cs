/// <summary>
/// Builds the first gnome puzzle on a fixed 5x5 layout, hands the player a FirstStrikeGlyph,
/// reveals the grid and registers the message handler. It then places a WallBlastGlyph, two naga
/// gnomes and the boss.
/// </summary>
public class GnomePuzzleDungeon01 : PuzzleDungeonBase
{
    public GnomePuzzleDungeon01()
    {
        // We spawn a boss, and we want him to awaken.
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // The base Build runs before this level is laid out on the fixed generator.
        base.BuildLevel(_gridManager, new GnomePuzzleGenerator01(), new DungeonTileset(), _isRoot);

        InventoryItem item = new FirstStrikeGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        RevealGrid();

        // The handler is registered here, so it sees the enemy spawns queued by FinalisePickups.
        EventManager.AddHandler(new GnomePuzzle01Handler());
    }

    protected override void FinalisePickups()
    {
        TextManager e = TextManager.getTextManager();

        // Every position here is a passable cell in GnomePuzzleGenerator01.
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 3), new WallBlastGlyph()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleNagaGnome), 1, myGrid, new GridPos(3, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleNagaGnome), 1, myGrid, new GridPos(2, 3), null));
        // Spawned at level 3, matching bossLevel.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GnomePuzzleBoss01), 3, myGrid, new GridPos(0, 1), null));

        // The hint signpost at (4,4) appears only when PuzzleTries is above 1.
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { e.GetText("Puzzle_Gnome01_Hint") }, new GridPos(4, 4));
        }

        // The base runs after this level's own spawns are queued.
        base.FinalisePickups();
    }
}
