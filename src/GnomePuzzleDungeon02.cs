/// <summary>
/// Builds the second gnome puzzle on a fixed 5x5 layout, gives the player a SwapGlyph and reveals
/// the grid. It then places a WallBlastGlyph, two mana pickups, three enemies and the boss.
/// </summary>
public class GnomePuzzleDungeon02 : PuzzleDungeonBase
{
    public GnomePuzzleDungeon02()
    {
        // We spawn a boss, and we want him to awaken.
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // The base Build runs first. Unlike the first puzzle, this level registers no message
        // handler.
        base.BuildLevel(_gridManager, new GnomePuzzleGenerator02(), new DungeonTileset(), _isRoot);

        InventoryItem item = new SwapGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        TextManager e = TextManager.getTextManager();

        // The glyph at (4,1) lies between the goblin at (4,2) and the boss at (4,0) in the one
        // connected column of GnomePuzzleGenerator02.
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4, 1), new WallBlastGlyph()));
        // The two mana pickups sit on isolated passable cells at (2,1) and (2,3).
        EventManager.AddEvent(new ManaSpawnEvent(myGrid, new GridPos(2, 1)));
        EventManager.AddEvent(new ManaSpawnEvent(myGrid, new GridPos(2, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 1, myGrid, new GridPos(1, 0), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(4, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(3, 4), null));
        // Spawned at level 3, matching bossLevel, at the end of the passable column.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GnomePuzzleBoss02), 3, myGrid, new GridPos(4, 0), null));

        // The hint signpost at (0,1) appears only when PuzzleTries is above 1.
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { e.GetText("Puzzle_Gnome02_Hint") }, new GridPos(0, 1));
        }

        base.FinalisePickups();
    }
}
