/*
 * Builds the first Earth puzzle. It lays out a swamp-tileset level from EarthPuzzleGenerator01,
 * registers a puzzle handler, queues conversion to the Earthmother, reveals the grid and gives the
 * player a Petrify glyph. FinalisePickups then queues blockers down column 2, two golems beside
 * them, the golem boss at the top opening (2,0), an Earthmother altar and a hint signpost, before
 * the base finalisation.
 */
using UnityEngine;

public class EarthPuzzleDungeon01 : PuzzleDungeonBase
{
	public EarthPuzzleDungeon01()
	{
		// Matches the level passed when the boss is spawned in FinalisePickups.
		bossLevel = 3;
	}
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager,new EarthPuzzleGenerator01(), new SwampTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		// The third argument is 0 here and in the third puzzle; the second puzzle passes -5.
		EventManager.AddEvent(new ConvertGodEvent(typeof(EarthmotherHandler), new GodEarthmother(), 0));
		RevealGrid();
		
		InventoryItem item = new PetrifyGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(),item));
	}
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		// Uses the end-of-queue variant, unlike every other spawn here; its cell (2,4) also gets a
		// blocker below.
		EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid,new GridPos(2,4), new GodEarthmother()));

		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(2,1)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(2,2)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(2,3)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(2,4)));
		// The two golems get levels 1 and 2 and stand on either side of the blocker at (2,1).
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth),1,myGrid,new GridPos(1,1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth),2,myGrid,new GridPos(3,1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(EarthPuzzleBoss01),3,myGrid,new GridPos(2,0), null));
		
		//Hint on the back
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Earth01_Hint")}, new GridPos(2, 2));
		base.FinalisePickups();
	}
}
