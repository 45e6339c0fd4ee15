/*
 * Builds the second puzzle level on the 5 by 9 GGPuzzleGenerator02 layout. Unlike the other two
 * dungeons it reveals only part of the grid, keeping the top row and the edge columns of rows 1 to
 * 3 hidden. It then places a venom sword and a health potion straight into the player's inventory.
 * FinalisePickups queues the altar at (2, 2), four zombies, a troll, a stronger zombie, the level
 * 4 boss at (2, 8) and a hint signpost.
 */
using UnityEngine;

public class GGPuzzleDungeon02 : PuzzleDungeonBase
{
    public GGPuzzleDungeon02() : base()
    {
		bossLevel = 4;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		BuildLevel(_gridManager, new GGPuzzleGenerator02(), new IceCaveTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
        // The third argument here is -25, against -3 in the first dungeon and 0 in the third.
        EventManager.AddEvent(new ConvertGodEvent(typeof(GlowingGuardianHandler), new GodGlowingGuardian(), -25));
        
        //do this instead of RevealGrid() so we can hide the area the player can get to from the outset
        for(int i = 0; i < myGrid.xBlocks; i++)
        {
            // Starts at row 4, so rows 0 to 3 are left to the next loop or stay hidden; all
            // columns of rows 4 and up are revealed.
            for(int j = 4; j < myGrid.yBlocks; j++)
            {
                myGrid.RevealGrid(i, j);
            }
        }

        // Skips column 0 and the last column; on a 5-wide grid this reveals columns 1 to 3 of rows
        // 1 to 3, leaving row 0 and six edge cells hidden.
        for (int i = 1; i < myGrid.xBlocks - 1; i++)
        {
            for (int j = 1; j < 4; j++)
            {
                myGrid.RevealGrid(i, j);
            }
        }

        // Given through queued InventoryAddItemEvents, so the items arrive when the event queue
        // runs rather than during Build.
        InventoryItem item = new GGVenomSwordItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
        
        item = new HealthPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
	}
	
	protected override void FinalisePickups()
	{
		TextManager text = TextManager.getTextManager();
        // (2, 2) is the single passable cell in the hidden-flagged block at the top of the
        // generator's layout.
        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(2, 2), new GodGlowingGuardian()));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, myGrid, new GridPos(1, 5)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, myGrid, new GridPos(3, 5)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, myGrid, new GridPos(3, 7)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, myGrid, new GridPos(1, 7)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleTrollGG), 3, myGrid, new GridPos(2, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 2, myGrid, new GridPos(0, 6)));
        // (2, 8) is the only passable cell in the generator's bottom row.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GGPuzzleBoss02), 4, myGrid, new GridPos(2, 8)));
        
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { text.GetText("Puzzle_GG02_Hint") }, new GridPos(2, 7));
        
        // Called after every spawn and the signpost have been queued.
        base.FinalisePickups();
	}
}
