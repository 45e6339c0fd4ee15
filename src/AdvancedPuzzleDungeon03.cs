/// <summary>
/// Puzzle dungeon built from AdvancedPuzzleGenerator03 with the deep-cave tileset. Its Build
/// reveals the grid in layers instead of all at once. FinalisePickups queues a fireball glyph with
/// zero conversion value, two puzzle enemies, the level 2 boss at (7,5) and 3 experience, plus a
/// hint signpost on retries.
/// </summary>
public class AdvancedPuzzleDungeon03 : PuzzleDungeonBase
{
    public AdvancedPuzzleDungeon03()
        : base()
    {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator03(), new DeepCaveTileset(), _isRoot);
        // Every cell is first partly revealed, and this pass runs before the loops below that
        // fully reveal chosen cells.
        for (int i = 0; i < myGrid.xBlocks; i++)
        {
            for (int j = 0; j < myGrid.yBlocks; j++)
            {
                myGrid.PartiallyRevealGrid(i, j);
            }
        }
        // Fully reveals y 3, 4 and 5 across every column.
        for (int k = 0; k < myGrid.xBlocks; k++)
        {
            for (int l = 3; l < 6; l++)
            {
                myGrid.RevealGrid(k, l);
            }
        }
        // The inner loop runs only for n = 2, so this fully reveals y 2 in columns 0, 1 and 2.
        for (int m = 0; m < 3; m++)
        {
            for (int n = 2; n < 3; n++)
            {
                myGrid.RevealGrid(m, n);
            }
        }
    }

    protected override void FinalisePickups()
    {
        TextManager textManager = TextManager.getTextManager();
        InventoryItem inventoryItem = new FireballGlyph();
        inventoryItem.ConversionValue = 0;
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4, 7), inventoryItem));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleWraithAdvanced), 1, myGrid, new GridPos(1, 5), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieAdvanced02), 1, myGrid, new GridPos(4, 5), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss03), 2, myGrid, new GridPos(7, 5), null));
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 3));
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textManager.GetText("Puzzle_Advanced03_Hint") }, new GridPos(7, 2));
        }
        base.FinalisePickups();
    }
}
