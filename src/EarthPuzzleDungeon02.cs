/*
 * Builds the second Earth puzzle on a 3-wide grid from EarthPuzzleGenerator02. Build queues the
 * Earthmother conversion with -5 as its third argument and reveals the grid; unlike the other two
 * puzzles, no glyph is given. FinalisePickups fills the one-wide column 1 corridor with blockers
 * at (1,1) and (1,3), a plain Golem between them and the boss at its end (1,0). It also places
 * golems at (0,3) and (2,3), blood at (1,7), an altar at (1,4) and a hint at (1,6).
 */
using UnityEngine;

public class EarthPuzzleDungeon02 : PuzzleDungeonBase
{
	public EarthPuzzleDungeon02()
	{
		bossLevel = 2;
	}
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager,new EarthPuzzleGenerator02(), new SwampTileset(), _isRoot);
		
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddEvent(new ConvertGodEvent(typeof(EarthmotherHandler), new GodEarthmother(), -5));
		RevealGrid();
	}
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid,new GridPos(1,4), new GodEarthmother()));

		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(1,1)));
		EventManager.AddEvent(new SpawnBlockerEvent(myGrid,new GridPos(1,3)));
		// A plain Golem, not a puzzle golem, sits between the two blockers.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem),1,myGrid,new GridPos(1,2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth),1,myGrid,new GridPos(0,3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGolemEarth),1,myGrid,new GridPos(2,3), null));
		EventManager.AddEvent(new BloodSpawnEvent(myGrid,new GridPos(1,7)));
		// Level 2 matches bossLevel; (1,0) is the end of the corridor the generator carves.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(EarthPuzzleBoss01),2,myGrid,new GridPos(1,0), null));

		//Hint on the back
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{textManager.GetText("Puzzle_Earth02_Hint")}, new GridPos(1, 6));
		base.FinalisePickups();
	}
}
