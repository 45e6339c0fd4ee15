/// <summary>
/// Third halfling puzzle dungeon, with a boss level of 5, built from HalflingPuzzleGenerator03.
/// Build reveals the grid and gives a swap glyph, a health potion and a mana potion.
/// FinalisePickups places a minotaur, zombie, meat man, goblin and dragon spawn at level 2, three
/// floor items, and the level-5 boss at (3, 3).
/// </summary>
public class HalflingPuzzleDungeon03 : PuzzleDungeonBase
{
    public HalflingPuzzleDungeon03()
    {
        bossLevel = 5;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new HalflingPuzzleGenerator03(), new DungeonTileset(), _isRoot);
        RevealGrid();
        // _event is reused for each item, and every AddEvent gets its own new instance, so the
        // three queued events hold different items.
        InventoryItem _event = new SwapGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _event));
        _event = new HealthPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _event));
        _event = new ManaPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _event));
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Minotaur), 2, myGrid, new GridPos(1, 2), null));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 3), new HealthPendantItem()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5, 3), new FireballGlyph()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(3, 5), new ManaPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 2, myGrid, new GridPos(4, 1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManHalfling), 2, myGrid, new GridPos(5, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(5, 4), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 2, myGrid, new GridPos(4, 5), null));
        // Level 5 matches the bossLevel set in the constructor.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(HalflingPuzzleBoss03), 5, myGrid, new GridPos(3, 3), null));
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            // The hint uses cell (3, 1), as puzzle one does, and is shown only from the second try
            // on.
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Halfling03_Hint") }, new GridPos(3, 1));
        }
        base.FinalisePickups();
    }

}
