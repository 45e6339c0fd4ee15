/*
 * Builds the first puzzle level on a fixed 7 by 7 generator with an ice cave tileset. Build runs
 * the base setup, lays out the grid, registers the puzzle god handler, queues the god conversion
 * and reveals the whole map. FinalisePickups then queues the altar, five zombies in the bottom
 * row, two stronger enemies, the level 3 boss and a hint signpost. Every spawn cell it names is
 * marked passable in GGPuzzleGenerator01.
 */
using UnityEngine;

public class GGPuzzleDungeon01 : PuzzleDungeonBase
{
    public GGPuzzleDungeon01() : base()
    {
		bossLevel = 3;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

        // The layout is fixed: GGPuzzleGenerator01 writes every cell and the start position
        // itself.
        BuildLevel(_gridManager, new GGPuzzleGenerator01(), new IceCaveTileset(), _isRoot);

        EventManager.AddHandler(new GodPuzzleHandler());
        // Queued after the puzzle handler is added; the third argument, -3, differs per dungeon
        // (-25 and 0 in the others).
        EventManager.AddEvent(new ConvertGodEvent(typeof(GlowingGuardianHandler), new GodGlowingGuardian(), -3));
		
		RevealGrid();
	}
	
	protected override void FinalisePickups()
	{
		TextManager text = TextManager.getTextManager();
        // Queued with AddEventAtEndOfQueue instead of AddEvent like the enemy spawns; (3, 3) is
        // open floor in the generator's layout.
        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(3, 3), new GodGlowingGuardian()));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, myGrid, new GridPos(1, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, myGrid, new GridPos(2, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, myGrid, new GridPos(3, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, myGrid, new GridPos(4, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG), 1, myGrid, new GridPos(5, 6)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGorgonGG), 2, myGrid, new GridPos(1, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleZombieGG02), 2, myGrid, new GridPos(5, 4)));
        // The boss at (3, 1) stands in the one passable cell of row 1, directly above the player's
        // start at (3, 2).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GGPuzzleBoss01), 3, myGrid, new GridPos(3, 1)));


        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { text.GetText("Puzzle_GG01_Hint") }, new GridPos(3, 4));
        // Called last, after all spawns and the signpost have been queued.
        base.FinalisePickups();
	}
}
