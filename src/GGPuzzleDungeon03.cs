/*
 * Builds the third puzzle level from the GlowingGuardianMazeSetPieceGenerator with the whole grid
 * revealed. Before any spawns it gives the player one health potion and 24 rubbish items through
 * queued inventory events. FinalisePickups puts the altar near the bottom, surrounds it with six
 * level 10 zombies and lines the route with mixed ordinary enemies. The level 10 boss and its
 * reveal are queued last, just before the base call.
 */
using UnityEngine;

public class GGPuzzleDungeon03 : PuzzleDungeonBase
{
    public GGPuzzleDungeon03() : base()
    {
		bossLevel = 10;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		// Unlike the first two dungeons, the layout comes from a set-piece generator whose code is
		// separate from this file.
		BuildLevel(_gridManager, new GlowingGuardianMazeSetPieceGenerator(), new IceCaveTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
        // Here the third argument is 0, against -3 and -25 in the other two dungeons.
        EventManager.AddEvent(new ConvertGodEvent(typeof(GlowingGuardianHandler), new GodGlowingGuardian(), 0));

		RevealGrid();
		
		InventoryItem item = new HealthPotionItem();
        EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		
		// Adds exactly 24 RubbishItem instances, each as its own InventoryAddItemEvent.
		for(int i = 0; i < 24; i++)
		{
			item = new RubbishItem();
        	EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), item));
		}
	}
	
	protected override void FinalisePickups()
	{
		TextManager text = TextManager.getTextManager();
        // The altar at (1, 12) is ringed by the zombies queued below at (1, 14), (0, 11), (1, 11)
        // and (2, 11).
        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(1, 12), new GodGlowingGuardian()));

        // Enemy levels fall from 10 near the altar to 1 at the far end of the route, at row 2.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, myGrid, new GridPos(1, 14)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, myGrid, new GridPos(0, 11)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, myGrid, new GridPos(1, 11)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, myGrid, new GridPos(2, 11)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, myGrid, new GridPos(1, 10)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG03), 10, myGrid, new GridPos(1, 9)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Gorgon), 7, myGrid, new GridPos(0, 9)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 7, myGrid, new GridPos(2, 9)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 3, myGrid, new GridPos(2, 8)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 3, myGrid, new GridPos(0, 8)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 5, myGrid, new GridPos(1, 7)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 3, myGrid, new GridPos(0, 7)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 3, myGrid, new GridPos(1, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 3, myGrid, new GridPos(2, 7)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Vampire), 3, myGrid, new GridPos(1, 5)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Shade), 3, myGrid, new GridPos(1, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Shade), 1, myGrid, new GridPos(0, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Shade), 1, myGrid, new GridPos(2, 2)));
        
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[] { text.GetText("Puzzle_GG03_Hint") }, new GridPos(1, 13));
        
        // Queued after the signpost, at (1, 2) between the two level 1 Shades at (0, 2) and (2,
        // 2).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GGPuzzleBoss03), 10, myGrid, new GridPos(1, 2)));
        // Queued straight after the boss spawn and aimed at the same cell, (1, 2).
        EventManager.AddEvent(new RevealEvent(myGrid, 1, 2));
        
		// Called only after the boss and its reveal are queued.
		base.FinalisePickups();
	}
}
