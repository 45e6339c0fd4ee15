/// <summary>
/// Puzzle dungeon built from AdvancedPuzzleGenerator05 with the dark-forest tileset. Build gives
/// the player a poison glyph with zero conversion value and one mana potion, reveals the grid, then
/// partly conceals its lower part. FinalisePickups queues a goat and two goblins, which get a mana
/// potion and a fireball glyph as their last spawn argument. It also queues a Serpent, the level 6
/// boss at (1,7) and 26 experience, with a hint signpost on retries.
/// </summary>
public class AdvancedPuzzleDungeon05 : PuzzleDungeonBase
{
    public AdvancedPuzzleDungeon05()
        : base()
    {
        bossLevel = 6;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator05(), new DarkForestTileset(), _isRoot);
        InventoryItem inventoryItem = new PoisonGlyph();
        inventoryItem.ConversionValue = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem));
        inventoryItem = new ManaPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem));
        // Runs before the loop below, which then partly conceals y 5 to 7 in every column.
        RevealGrid();
        for (int i = 0; i < myGrid.xBlocks; i++)
        {
            for (int j = 5; j < 8; j++)
            {
                myGrid.PartiallyConcealGrid(i, j);
            }
        }
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatAdvanced), 3, myGrid, new GridPos(1, 2), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinAdvanced02), 2, myGrid, new GridPos(3, 3), new ManaPotionItem()));
        // This FireballGlyph is not given a ConversionValue of 0, unlike the glyphs handed out in
        // Build.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinAdvanced02), 2, myGrid, new GridPos(7, 3), new FireballGlyph()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 1, myGrid, new GridPos(5, 7), null));
        // The spawn level 6 matches bossLevel set in the constructor.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss05), 6, myGrid, new GridPos(1, 7), null));
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 26));
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Advanced05_Hint") }, new GridPos(1, 1));
        }
        base.FinalisePickups();
    }
}
