/*
 * Defines five puzzle dungeons that follow one pattern on top of PuzzleDungeonBase. Each
 * constructor fixes bossLevel. Build calls base.Build, builds the level from a generator and a
 * tileset, and queues InventoryAddItemEvents giving the player one or two glyphs with
 * ConversionValue 0. It then reveals the grid and partially conceals chosen cells. FinalisePickups
 * queues enemy spawns (and in one dungeon an item), sometimes grants experience or changes player
 * stats, adds a hint signpost after more than one try, and ends with the base FinalisePickups. The
 * order of the visibility calls decides which cells end up concealed.
 */
using UnityEngine;

public class AdvancedPuzzleDungeon06 : PuzzleDungeonBase
{
    #region Constructor
    
    public AdvancedPuzzleDungeon06()  {
        // The boss spawn in FinalisePickups passes the same 3; in each dungeon here, the number
        // given to the boss spawn equals bossLevel.
        this.bossLevel = 3;
    }
    
    #endregion
    #region Build
    
    public override void Build (GridManager _gridManager, bool _isRoot)  {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator06(), new ForestTileset(), _isRoot);
        InventoryItem glyph = new PoisonGlyph();
        // Every glyph handed to the player in Build in this file gets ConversionValue 0 before its
        // event is queued.
        glyph.ConversionValue = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), glyph));
        // The whole grid is revealed first; the loops below then conceal parts of it and reveal
        // some of those again.
        this.RevealGrid();
        // Section 1
        for (int x = 0; x < myGrid.xBlocks; x++)
        {
            // Section 1 partially conceals rows y = 0 to 5 across the full width given by
            // myGrid.xBlocks.
            for (int y = 0; y < 6; y++)
            {
                myGrid.PartiallyConcealGrid(x, y);
            }
        }
        
        // Section 2
        for (int x = 7; x < myGrid.xBlocks; x++)
        {
            // Section 2 reveals again from x = 7 to the last column for y = 0 to 2. For example,
            // (7, 1), where PuzzleMeatManAdvanced03 spawns, ends up visible, while (4, 3) stays
            // concealed.
            for (int y = 0; y < 3; y++)
            {
                myGrid.RevealGrid(x, y);
            }
        }
        
        // Section 3
        for (int x = 0; x < 3; x++)
        {
            // Section 3 reveals x = 0 to 2 on rows 4 and 5, a second visible pocket in the
            // concealed band; rows from y = 6 on were never concealed.
            for (int y = 4; y < 6; y++)
            {
                myGrid.RevealGrid(x, y);
            }
        }
    }
    
        #endregion
    #region Spawning
    
    protected override void FinalisePickups()
    {
        // The text manager is used only for the hint signpost text.
        TextManager _textManager = TextManager.getTextManager();
        InventoryItem glyph = new FireballGlyph();
        glyph.ConversionValue = 0;
        // This FireballGlyph is placed on the grid at (2, 1), a cell that stays concealed after
        // Build, rather than being given to the player.
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(2, 1), glyph));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieAdvanced03), 2, myGrid, new GridPos(7, 8)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManAdvanced03), 2, myGrid, new GridPos(7, 1), new ManaPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss06), 3, myGrid, new GridPos(4, 6)));
        // The signpost is added only when PuzzleTries is greater than 1, e.g. 2 or more; with 0 or
        // 1, no hint is spawned.
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
            this.AddItemEvent(typeof(SignpostSpawnEvent), new object[] {_textManager.GetText("Puzzle_Advanced06_Hint")}, new GridPos(1, 7));
        // The base call runs last, after all of this dungeon's events have been queued.
        base.FinalisePickups();
    }
    
    #endregion
}
public class AdvancedPuzzleDungeon07 : PuzzleDungeonBase
{
    #region Constructor
    
    public AdvancedPuzzleDungeon07()  {
        this.bossLevel = 10;
    }
    
    #endregion
    #region Build
    
    public override void Build (GridManager _gridManager, bool _isRoot)  {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator07(), new ForestTileset(), _isRoot);
        // Give player a glyph
        InventoryItem glyph = new PuzzlePetrifyGlyph();
        glyph.ConversionValue = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), glyph));
        // This dungeon leaves the whole grid revealed; nothing is concealed after RevealGrid.
        this.RevealGrid();
    }
    
    #endregion
    #region Spawning
    
    protected override void FinalisePickups()
    {
        TextManager _textManager = TextManager.getTextManager();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 2, myGrid, new GridPos(1, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 2, myGrid, new GridPos(3, 6), new KnockBackGlyph()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 3, myGrid, new GridPos(3, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 9, myGrid, new GridPos(1, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss07), 10, myGrid, new GridPos(2, 1)));
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 9));
        // HealthMax grows by 5 on each call relative to its current value, and Health is then set
        // to the new maximum so it starts full. ManaMax and Mana are both set outright to 6.
        GameManager.player.HealthMax += 5;
        GameManager.player.Health = GameManager.player.HealthMax;
        GameManager.player.ManaMax = 6;
        GameManager.player.Mana = 6;
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
            this.AddItemEvent(typeof(SignpostSpawnEvent), new object[] {_textManager.GetText("Puzzle_Advanced07_Hint")}, new GridPos(2, 7));
        base.FinalisePickups();
    }
    
    #endregion
}
public class AdvancedPuzzleDungeon08 : PuzzleDungeonBase
{
    #region Constructor
    
    public AdvancedPuzzleDungeon08()  {
        this.bossLevel = 4;
    }
    
    #endregion
    #region Build
    
    public override void Build (GridManager _gridManager, bool _isRoot)  {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator08(), new ForestTileset(), _isRoot);
        InventoryItem glyph = new HealGlyph();
        glyph.ConversionValue = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), glyph));
        this.RevealGrid();
        // Section 1
        for (int x = 0; x < 2; x++)
        {
            // Section 1 conceals columns x = 0 and 1 for y = 0 to 5.
            for (int y = 0; y < 6; y++)
            {
                myGrid.PartiallyConcealGrid(x, y);
            }
        }
        
        // Section 2
        for (int x = 5; x < 6; x++)
        {
            // The x loop covers only 5, so Section 2 conceals the single column x = 5 from y = 1
            // to 5. This leaves (5, 0), where AdvancedPuzzleBoss08 spawns, revealed.
            for (int y = 1; y < 6; y++)
            {
                myGrid.PartiallyConcealGrid(x, y);
            }
        }
        
        // Section 3
        for (int x = 0; x < myGrid.xBlocks; x++)
        {
            // Section 3 covers only y = 5, concealing that whole row; (0, 5), (1, 5) and (5, 5)
            // were already covered by the first two sections.
            for (int y = 5; y < 6; y++)
            {
                myGrid.PartiallyConcealGrid(x, y);
            }
        }
    }
    
    #endregion
    #region Spawning
    
    protected override void FinalisePickups()
    {
        TextManager _textManager = TextManager.getTextManager();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleSerpentAdvanced), 2, myGrid, new GridPos(2, 0)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleSerpentAdvanced02), 3, myGrid, new GridPos(0, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleRatAdvanced), 3, myGrid, new GridPos(3, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss08), 4, myGrid, new GridPos(5, 0)));
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 1));
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
            this.AddItemEvent(typeof(SignpostSpawnEvent), new object[] {_textManager.GetText("Puzzle_Advanced08_Hint")}, new GridPos(3, 2));
        base.FinalisePickups();
    }
    
    #endregion
}
public class AdvancedPuzzleDungeon09 : PuzzleDungeonBase
{
    #region Constructor
    
    public AdvancedPuzzleDungeon09()  {
        this.bossLevel = 2;
    }
    
    #endregion
    #region Build
    
    public override void Build (GridManager _gridManager, bool _isRoot)  {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator09(), new EgyptDeepTileset(), _isRoot);
        InventoryItem glyph = new BloodPowerGlyph();
        glyph.ConversionValue = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), glyph));
        // The glyph variable is reused; the new FireballGlyph object gets its own ConversionValue
        // of 0 and its own event.
        glyph = new FireballGlyph();
        glyph.ConversionValue = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), glyph));
        this.RevealGrid();
        // From row y = 8 to the last row, conceals each cell whose flags read from myGrid lack the
        // Passable bit, tested with a bitwise AND.
        for (int x = 0; x < myGrid.xBlocks; x++)
        {
            for (int y = 8; y < myGrid.yBlocks; y++)
            {
                if ((myGrid.GetGridFlags(new GridPos(x, y)) & GridFlags.Passable) == 0)
                {
                    // (9, 8) and (5, 8) are exempt: for instance, (5, 8) without Passable stays
                    // revealed, while (4, 8) without it would be concealed.
                    if (x != 9 || y != 8)
                    {
                        if (x != 5 || y != 8)
                        {
                            myGrid.PartiallyConcealGrid(x, y);
                        }
                    }
                }
            }
        }
    }
    
    #endregion
    #region Spawning
    
    protected override void FinalisePickups()
    {
        TextManager _textManager = TextManager.getTextManager();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(7, 10)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(7, 1)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleDragonSpawnAdvanced), 1, myGrid, new GridPos(7, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGooAdvanced), 1, myGrid, new GridPos(4, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatAdvanced02), 1, myGrid, new GridPos(7, 7)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(10, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss09), 2, myGrid, new GridPos(7, 4)));
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
            this.AddItemEvent(typeof(SignpostSpawnEvent), new object[] {_textManager.GetText("Puzzle_Advanced09_Hint")}, new GridPos(7, 11));
        base.FinalisePickups();
    }
    
    #endregion
}
public class AdvancedPuzzleDungeon10 : PuzzleDungeonBase
{
    #region Constructor
    
    public AdvancedPuzzleDungeon10()  {
        this.bossLevel = 10;
    }
    
    #endregion
    #region Build
    
    public override void Build (GridManager _gridManager, bool _isRoot)  {
        base.Build(_gridManager, _isRoot);
        base.BuildLevel(_gridManager, new AdvancedPuzzleGenerator10(), new DeepCaveTileset(), _isRoot);
        InventoryItem glyph = new DeathProtectionGlyph();
        glyph.ConversionValue = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), glyph));
        glyph = new SummonGlyph();
        glyph.ConversionValue = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), glyph));
        // After the full reveal, only four cells are partially concealed: (5, 10), (5, 12), (9,
        // 10) and (9, 12).
        this.RevealGrid();
        // Section 1
        myGrid.PartiallyConcealGrid(5, 10);
        myGrid.PartiallyConcealGrid(5, 12);
        myGrid.PartiallyConcealGrid(9, 10);
        myGrid.PartiallyConcealGrid(9, 12);
    }
    
    #endregion
    #region Spawning
    
    protected override void FinalisePickups()
    {
        TextManager _textManager = TextManager.getTextManager();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleSerpentAdvanced03), 1, myGrid, new GridPos(7, 9), new HealthPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(7, 4), new HealthPotionItem()));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoatAdvanced03), 1, myGrid, new GridPos(7, 12)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AdvancedPuzzleBoss10), 10, myGrid, new GridPos(7, 1)));
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 2));
        // Only ManaMax is assigned here, to 11; unlike AdvancedPuzzleDungeon07, Health and Mana
        // are left as they are.
        GameManager.player.ManaMax = 11;
        if (InfoCarrier.GetInfoCarrier().PuzzleTries > 1)
            this.AddItemEvent(typeof(SignpostSpawnEvent), new object[] {_textManager.GetText("Puzzle_Advanced10_Hint")}, new GridPos(8, 6));
        base.FinalisePickups();
    }
    
    #endregion
}
