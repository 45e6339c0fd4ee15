/// <summary>
/// Puzzle dungeon built from AdvancedPuzzleGenerator02 with the swamp tileset. Build queues four
/// mana potions straight into the player's inventory before revealing the grid. FinalisePickups
/// places fireball and swap glyphs with zero conversion value. It also queues four enemies, each
/// given a ManaPotionItem as its last spawn argument, the level 3 boss with null there, and 8
/// experience, then a hint signpost on retries.
/// </summary>
public class AdvancedPuzzleDungeon02 : PuzzleDungeonBase
{
    public AdvancedPuzzleDungeon02()
        : base()
    {
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator02(), new SwampTileset(), _isRoot);
        // Four separate ManaPotionItem instances, one for each InventoryAddItemEvent.
        InventoryItem inventoryItem = new ManaPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem));
        inventoryItem = new ManaPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem));
        inventoryItem = new ManaPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem));
        inventoryItem = new ManaPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem));
        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        InventoryItem inventoryItem = new FireballGlyph();
        inventoryItem.ConversionValue = 0;
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 7), inventoryItem));
        inventoryItem = new SwapGlyph();
        inventoryItem.ConversionValue = 0;
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 6), inventoryItem));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(4, 6), new ManaPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleDjinnAdvanced), 1, myGrid, new GridPos(7, 4), new ManaPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(2, 1), new ManaPotionItem()));
        // Uses the same GridPos (2,1) as the Goblin queued just before it, at level 2 rather than
        // 1.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieAdvanced), 2, myGrid, new GridPos(2, 1), new ManaPotionItem()));
        // The spawn level 3 matches bossLevel set in the constructor.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss02), 3, myGrid, new GridPos(4, 4), null));
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 8));
        // Only from the second try on is a signpost with the Advanced02 hint added at (6,7).
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Advanced02_Hint") }, new GridPos(6, 7));
        }
        base.FinalisePickups();
    }
}
