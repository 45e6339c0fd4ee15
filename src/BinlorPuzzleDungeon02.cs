/// <summary>
/// Builds the second Binlor puzzle from BinlorPuzzleGenerator02 on a cave tileset and adds the
/// god-puzzle handler. It queues a conversion to Binlor with -15 as the last argument, reveals the
/// grid and gives the player a knockback glyph. FinalisePickups places the altar at (4,6), a
/// PuzzleDruidBinlor at (4,3), the boss at (4,1) and two hint signposts.
/// </summary>
public class BinlorPuzzleDungeon02 : PuzzleDungeonBase
{
    public BinlorPuzzleDungeon02()
    {

        bossLevel = 4;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {

        base.Build(_gridManager, _isRoot);
        base.BuildLevel (_gridManager, new BinlorPuzzleGenerator02(), new CaveTileset(), _isRoot);
        EventManager.AddHandler (new GodPuzzleHandler ());

        // Unlike the first puzzle's 0, this conversion passes -15.
        EventManager.AddEvent (new ConvertGodEvent (typeof(BinlorHandler), new GodBinlor (), -15));

        RevealGrid ();
        InventoryItem item = new KnockBackGlyph();
        EventManager.AddEvent (new InventoryAddItemEvent (PlayerObject.GetPlayer (), item));
    }

    protected override void FinalisePickups()
    {
        TextManager textmanager = TextManager.getTextManager();
        EventManager.AddEventAtEndOfQueue (new AltarSpawnEvent (myGrid, new GridPos (4, 6), new GodBinlor ()));
        // The druid gets 3 and the boss 4, the latter matching bossLevel.
        EventManager.AddEvent (new EnemySpawnEvent (typeof(PuzzleDruidBinlor), 3, myGrid, new GridPos (4,3), null));
        EventManager.AddEvent (new EnemySpawnEvent (typeof(BinlorPuzzleBoss02), 4, myGrid, new GridPos (4, 1), null));
        // Two signposts with separate hints stand at opposite cells (0,0) and (8,0).
        AddItemEvent (typeof(SignpostSpawnEvent), new object[]{textmanager.GetText("Puzzle_Binlor02_Hint")}, new GridPos(0,0));
        AddItemEvent (typeof(SignpostSpawnEvent), new object[]{textmanager.GetText("Puzzle_Binlor02_Hint02")}, new GridPos(8,0));
        base.FinalisePickups();
    }
}
