/// <summary>
/// Builds the second puzzle on the cliff-split map from MysteraPuzzleGenerator02 and gives the
/// player fireball and summon glyphs plus a mana potion. FinalisePickups places four goats on cliff
/// cells of row 3, and two wraiths and a mana pickup in the upper half around the boss at (3, 1).
/// The altar and the hint signpost go in the lower half, which holds the entrance.
/// </summary>
public class MysteraPuzzleDungeon02 : PuzzleDungeonBase
{
    public MysteraPuzzleDungeon02()
    {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        BuildLevel(_gridManager, new MysteraPuzzleGenerator02(), new EgyptTileset(), _isRoot);

        EventManager.AddHandler(new GodPuzzleHandler());

        EventManager.AddEvent(new ConvertGodEvent(typeof(MysteraAnnurHandler), new GodMysteraAnnur(), -20));

        InventoryItem item = new FireballGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        item = new SummonGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        item = new ManaPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();

        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(1, 5), new GodMysteraAnnur()));

        // The goats fill the row 3 cliff cells except the middle one, (3, 3).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, myGrid, new GridPos(1, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, myGrid, new GridPos(2, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, myGrid, new GridPos(4, 3), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatMystera), 1, myGrid, new GridPos(5, 3), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(2, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(4, 2), null));

        EventManager.AddEvent(new ManaSpawnEvent(myGrid, new GridPos(3, 2)));

        // Spawned at level 2, the same value as bossLevel in the constructor; (3, 1) lies across
        // the cliff row from the entrance at (3, 4).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraPuzzleBoss02), 2, myGrid, new GridPos(3, 1), null));

        AddItemEvent
            (
                typeof(SignpostSpawnEvent),
                new object[] { textManager.GetText("Puzzle_Mystera02_Hint"), },
                new GridPos(5, 5)
            );

        base.FinalisePickups();
    }
}
