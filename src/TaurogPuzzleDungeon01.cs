/// <summary>
/// Builds the first Taurog puzzle level. Build runs the base build, lays out the grid from
/// TaurogPuzzleGenerator01 with a deep cave tileset, adds a GodPuzzleHandler, queues conversion to
/// Taurog with a third argument of 0, then reveals the grid. FinalisePickups queues the altar at
/// (3,5) at the end of the queue. It spawns level-1 warlocks at (1,0) and (5,2), goblins at (5,0)
/// and (1,2), the level-2 boss at (3,1) and a hint signpost at (2,6), then calls the base
/// FinalisePickups.
/// </summary>
public class TaurogPuzzleDungeon01 : PuzzleDungeonBase
{
	public TaurogPuzzleDungeon01() : base()
	{
		bossLevel = 2;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );
		base.BuildLevel( _gridManager, new TaurogPuzzleGenerator01(), new DeepCaveTileset(), _isRoot );
		EventManager.AddHandler( new GodPuzzleHandler() );
		EventManager.AddEvent( new ConvertGodEvent( typeof ( TaurogHandler ), new GodTaurog(), 0 ) );
		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		EventManager.AddEventAtEndOfQueue( new AltarSpawnEvent( myGrid, new GridPos( 3, 5 ), new GodTaurog() ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( PuzzleWarlockTaurog ), 1, myGrid, new GridPos( 1, 0 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( PuzzleWarlockTaurog ), 1, myGrid, new GridPos( 5, 2 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( PuzzleGoblinTaurog ), 1, myGrid, new GridPos( 5, 0 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( PuzzleGoblinTaurog ), 1, myGrid, new GridPos( 1, 2 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( TaurogPuzzleBoss01 ), 2, myGrid, new GridPos( 3, 1 ) ) );
		AddItemEvent( typeof ( SignpostSpawnEvent ), new object[]{ textManager.GetText( "Puzzle_Taurog01_Hint" ) }, new GridPos( 2, 6 ) );
		base.FinalisePickups();
	}
}
