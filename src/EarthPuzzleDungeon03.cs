/*
 * Builds the third Earth puzzle from EarthPuzzleGenerator03 and hands the player Petrify and Swap
 * glyphs before revealing the grid. FinalisePickups places four pickups along row 0 under
 * blockers, a row of three golems below them, the boss at (1,2), blood across row 3 and a 3-by-9
 * block of poison plants. It then closes rows 13 and 14 with blockers around the altar at (1,13),
 * puts an acid plant at (4,14) and a hint signpost at (0,14). A RevealEvent is queued with 1 and
 * 2, the boss's coordinates.
 */
using UnityEngine;

public class EarthPuzzleDungeon03 : PuzzleDungeonBase
{
	public EarthPuzzleDungeon03()
	{
		bossLevel = 2;
	}
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager,new EarthPuzzleGenerator03(), new SwampTileset(), _isRoot);
	
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(EarthmotherHandler), new GodEarthmother(), 0));

		// Both glyphs are queued as separate inventory-add events for the current player.
		InventoryItem item = new PetrifyGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(),item));
		item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(),item));
		
		RevealGrid();
	}
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid,new GridPos(1,13), new GodEarthmother()));
		// These four items at (0..3,0) share their cells with the row 0 blockers queued below.
		EventManager.AddEvent(new ItemSpawnEvent(myGrid,new GridPos(1,0), new SummonGlyph()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid,new GridPos(2,0), new FireballGlyph()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid,new GridPos(3,0), new FirstStrikeGlyph()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid,new GridPos(0,0), new ManaPotionItem()));
		// The inner loop runs only for y = 3, so this lays blood on (0,3), (1,3) and (2,3).
		for (int x = 0; x < 3; x++)
		{
			for (int y = 3; y < 4; y++)
			{
				EventManager.AddEvent(new BloodSpawnEvent(myGrid,new GridPos(x,y)));
			}
		}
		// Three columns by nine rows (y 4 to 12) give 27 level-1 poison plants between the blood
		// row and the blocked rows.
		for (int x = 0; x < 3; x++)
		{
			for (int y = 4; y < 13; y++)
			{
				EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant),1,myGrid,new GridPos(x,y), null));
			}
		}
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(0,0)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(1,0)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(2,0)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(3,0)));
		
		// Rows 13 and 14 are blocked only in columns 0 to 2; the altar cell (1,13) is among them.
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(0,13)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(1,13)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(2,13)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(0,14)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(1,14)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(2,14)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth02),1,myGrid,new GridPos(0,1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth02),1,myGrid,new GridPos(1,1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth02),1,myGrid,new GridPos(2,1), null));
		// Placed at x = 4, outside the columns 0 to 2 used by the plants and blockers.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant),1,myGrid,new GridPos(4,14), null));
		// Level 2 matches bossLevel; the golems at row 1 stand between the boss and the row 0
		// items.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(EarthPuzzleBoss03),2,myGrid,new GridPos(1,2), null));
		EventManager.AddEvent(new RevealEvent(myGrid, 1, 2));  

		// Hint on the back
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Earth03_Hint")}, new GridPos(0, 14));
		base.FinalisePickups();
	}
}
