/// <summary>
/// Builds the third puzzle on the map from MysteraTempleSetPieceGenerator and gives the player
/// swap, might, wall blast and summon glyphs. FinalisePickups lines the encounter up on column 7:
/// the altar at (7, 11), a move to (7, 10), the boss at (7, 3) with its cell revealed, a second
/// enemy at (7, 5), and a fireball glyph lying at (7, 2) next to the boss.
/// </summary>
public class MysteraPuzzleDungeon03 : PuzzleDungeonBase
{
    public MysteraPuzzleDungeon03()
    {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        BuildLevel(_gridManager, new MysteraTempleSetPieceGenerator(), new EgyptTileset(), _isRoot);

        EventManager.AddHandler(new GodPuzzleHandler());

        EventManager.AddEvent(new ConvertGodEvent(typeof(MysteraAnnurHandler), new GodMysteraAnnur(), -90));

        InventoryItem item = new SwapGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        item = new MightGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        item = new WallBlastGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        item = new SummonGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(7, 11), new GodMysteraAnnur()));

        EventManager.AddEvent(new MoveEvent(7, 10));

        // Unlike the earlier puzzles, the fireball glyph is not in the starting inventory but
        // placed on the map.
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(7, 2), new FireballGlyph()));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraPuzzleBoss03), 2, myGrid, new GridPos(7, 3), null));

        // Reveals the boss cell and is queued right after the boss spawn.
        EventManager.AddEvent(new RevealEvent(myGrid, 7, 3));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraPuzzleBoss03_2), 1, myGrid, new GridPos(7, 5), null));

        AddItemEvent
            (
                typeof(SignpostSpawnEvent),
                new object[] { textManager.GetText("Puzzle_Mystera03_Hint"), },
                new GridPos(9, 11)
            );


        base.FinalisePickups();
    }
}
