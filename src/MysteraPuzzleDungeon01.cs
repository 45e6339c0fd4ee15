/// <summary>
/// Builds the first puzzle's level: the fixed 7x7 map from MysteraPuzzleGenerator01 with the Egypt
/// tileset, a GodPuzzleHandler, a conversion to Mystera Annur and a fireball glyph for the player.
/// FinalisePickups then queues the altar, goats, gorgons, mana, the level-2 boss and a hint
/// signpost on fixed cells, and the base class finishes last.
/// </summary>
public class MysteraPuzzleDungeon01 : PuzzleDungeonBase
{
    public MysteraPuzzleDungeon01()
    {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        BuildLevel(_gridManager, new MysteraPuzzleGenerator01(), new EgyptTileset(), _isRoot);

        EventManager.AddHandler(new GodPuzzleHandler());

        // Each Mystera dungeon passes its own value here: -2 in this one, -20 and -90 in the next
        // two.
        EventManager.AddEvent(new ConvertGodEvent(typeof(MysteraAnnurHandler), new GodMysteraAnnur(), -2));

        InventoryItem item = new FireballGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        // The altar goes on the centre cell (3, 3) and is queued with AddEventAtEndOfQueue, unlike
        // the spawns below, which use AddEvent.
        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(3, 3), new GodMysteraAnnur()));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, myGrid, new GridPos(2, 0), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 1, myGrid, new GridPos(4, 0), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 1, myGrid, new GridPos(6, 3), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, myGrid, new GridPos(2, 6), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 1, myGrid, new GridPos(4, 6), null));

        EventManager.AddEvent(new ManaSpawnEvent(myGrid, new GridPos(3, 4)));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraPuzzleBoss01), 2, myGrid, new GridPos(0, 3), null));

        AddItemEvent
            (
                typeof(SignpostSpawnEvent),
                new object[] { textManager.GetText("Puzzle_Mystera01_Hint"),},
                new GridPos(2, 3)
            );

        base.FinalisePickups();
    }
}
