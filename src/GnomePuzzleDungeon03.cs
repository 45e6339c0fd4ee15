/// <summary>
/// Builds the third gnome puzzle on a fixed 7x7 layout, reveals the grid, and gives the player a
/// SwapGlyph and a ManaPotionItem. It then places potions, a FireballGlyph, a sword, a shield,
/// three enemies and the boss on the passable cells of GnomePuzzleGenerator03.
/// </summary>
public class GnomePuzzleDungeon03 : PuzzleDungeonBase
{
    public GnomePuzzleDungeon03()
    {
        // We spawn a boss, and we want him to awaken.
        bossLevel = 4;
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.Build(_gridManager, _isRoot);

        // The base Build runs before the level is laid out.
        base.BuildLevel(_gridManager, new GnomePuzzleGenerator03(), new DungeonTileset(), _isRoot);

        RevealGrid();

        InventoryItem item = new SwapGlyph();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));

         // The same local is reused for a second item; each gets its own InventoryAddItemEvent.
         item = new ManaPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
    }

    protected override void FinalisePickups()
    {
        TextManager e = TextManager.getTextManager();

        // The two mana potions lie on the passable diagonal from the corner (0,0) towards the
        // centre.
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(0, 0), new ManaPotionItem()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 1), new ManaPotionItem()));
        // The fireball glyph and the two health potions fill the passable bottom-right block:
        // (5,5), (5,6) and (6,6).
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5, 5), new FireballGlyph()));

        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(6, 6), new HealthPotionItem()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5, 6), new HealthPotionItem()));

        // The sword and shield sit on the top-right diagonal at (5,1) and (6,0).
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5, 1), new FineSwordItem()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(6, 0), new ShieldItem()));

        // These mana potions occupy the bottom-left block at (1,5) and (1,6).
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 5), new ManaPotionItem()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 6), new ManaPotionItem()));

        // The Enemies.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleWraith01), 2, myGrid, new GridPos(2, 4), null));
        // The three enemies and the boss each take one of the four passable cells diagonally next
        // to the centre entrance: (2,4), (4,4), (2,2) and (4,2).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManGnome), 2, myGrid, new GridPos(4, 4), null));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombie01), 2, myGrid, new GridPos(2, 2), null));

        // This signpost is always placed at (0,6). The second hint below is added at (0,5) only
        // when PuzzleTries is above 1.
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { e.GetText("Puzzle_Gnome03_Hint") }, new GridPos(0, 6));
        // Spawned at level 4, matching bossLevel.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GnomePuzzleBoss03), 4, myGrid, new GridPos(4, 2), null));

        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
        {
            AddItemEvent(typeof(SignpostSpawnEvent), new object[] { e.GetText("Puzzle_Gnome03_Hint02") }, new GridPos(0, 5));
        }

        base.FinalisePickups();
    }

}
