/// <summary>
/// Puzzle dungeon built from AdvancedPuzzleGenerator04 with the deep-cave tileset. At build time it
/// gives the player a fireball glyph with zero conversion value and seven mana potions, then
/// reveals the whole grid. FinalisePickups queues two level 2 PuzzleGoblinAdvanced enemies, each
/// with a mana potion, the level 6 boss and 50 experience, then a hint signpost at (4,1) on
/// retries.
/// </summary>
public class AdvancedPuzzleDungeon04 : PuzzleDungeonBase
{
    public AdvancedPuzzleDungeon04()
        : base()
    {
        bossLevel = 6;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator04(), new DeepCaveTileset(), _isRoot);
        InventoryItem inventoryItem = new FireballGlyph();
        inventoryItem.ConversionValue = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem));
        // The loop runs for i = 0 to 6, so it queues seven separate potions.
        for (int i = 0; i < 7; i++)
        {
            inventoryItem = new ManaPotionItem();
            EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), inventoryItem));
        }
        RevealGrid();
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinAdvanced), 2, myGrid, new GridPos(1, 5), new ManaPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinAdvanced), 2, myGrid, new GridPos(7, 5), new ManaPotionItem()));
        // The spawn level 6 matches bossLevel set in the constructor.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss04), 6, myGrid, new GridPos(4, 6), null));
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 50));
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Advanced04_Hint") }, new GridPos(4, 1));
        }
        base.FinalisePickups();
    }
}
