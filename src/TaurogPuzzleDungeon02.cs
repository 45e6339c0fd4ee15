/// <summary>
/// Builds the second Taurog puzzle level, following the first level's Build steps but with
/// TaurogPuzzleGenerator02. FinalisePickups queues the altar at (3,3) at the end of the queue. It
/// spawns a level-1 warlock at (3,0), a wraith at (0,3), a goblin at (6,3) and the level-2 boss at
/// (3,6). It places a FirstStrikeGlyph at (2,4) and a hint signpost at (4,4) before the base
/// FinalisePickups runs.
/// </summary>
public class TaurogPuzzleDungeon02 : PuzzleDungeonBase
{
	public TaurogPuzzleDungeon02() : base()
	{
		bossLevel = 2;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );
		base.BuildLevel( _gridManager, new TaurogPuzzleGenerator02(), new DeepCaveTileset(), _isRoot );
		EventManager.AddHandler( new GodPuzzleHandler() );
		EventManager.AddEvent( new ConvertGodEvent( typeof ( TaurogHandler ), new GodTaurog(), 0 ) );
		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		EventManager.AddEventAtEndOfQueue( new AltarSpawnEvent( myGrid, new GridPos( 3, 3 ), new GodTaurog() ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Warlock ), 1, myGrid, new GridPos( 3, 0 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( PuzzleWraithTaurog ), 1, myGrid, new GridPos( 0, 3 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( PuzzleGoblinTaurog ), 1, myGrid, new GridPos( 6, 3 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( TaurogPuzzleBoss02 ), 2, myGrid, new GridPos( 3, 6 ) ) );
		EventManager.AddEvent( new ItemSpawnEvent( myGrid, new GridPos( 2, 4 ), new FirstStrikeGlyph() ) );
		AddItemEvent( typeof ( SignpostSpawnEvent ), new object[]{ textManager.GetText( "Puzzle_Taurog02_Hint" ) }, new GridPos( 4, 4 ) );
		base.FinalisePickups();
	}
}
