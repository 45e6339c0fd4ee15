/// <summary>
/// Builds the third Taurog puzzle level with TaurogPuzzleGenerator03, a bossLevel of 10, and
/// conversion to Taurog queued with a third argument of -40. FinalisePickups queues the altar at
/// (4,4) last. Sixteen enemies form a closed square around it, running from (2,2) down column 2,
/// along row 6, up column 6 and back along row 2. Their levels climb 1,1,1,2,2,2,2,3,3,3,4, then
/// five level-9 warlocks. A FirstStrikeGlyph sits at (1,4). The level-10 boss at (4,0) has its cell
/// revealed, and four hint signposts stand at (5,5), (0,4), (4,8) and (8,4).
/// </summary>
public class TaurogPuzzleDungeon03 : PuzzleDungeonBase
{
	public TaurogPuzzleDungeon03() : base()
	{
		bossLevel = 10;
	}

	public override void Build( GridManager _gridManager, bool _isRoot )
	{
		base.Build( _gridManager, _isRoot );
		BuildLevel( _gridManager, new TaurogPuzzleGenerator03(), new DeepCaveTileset(), _isRoot );
		EventManager.AddHandler( new GodPuzzleHandler() );
		EventManager.AddEvent( new ConvertGodEvent( typeof ( TaurogHandler ), new GodTaurog(), -40 ) );
		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		EventManager.AddEventAtEndOfQueue( new AltarSpawnEvent( myGrid, new GridPos( 4, 4 ), new GodTaurog() ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Warlock ), 1, myGrid, new GridPos( 2, 2 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Wraith ), 1, myGrid, new GridPos( 2, 3 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Goblin ), 1, myGrid, new GridPos( 2, 4 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Serpent ), 2, myGrid, new GridPos( 2, 5 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( DragonSpawn ), 2, myGrid, new GridPos( 2, 6 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( AnimatedArmour ), 2, myGrid, new GridPos( 3, 6 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Zombie ), 2, myGrid, new GridPos( 4, 6 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Warlock ), 3, myGrid, new GridPos( 5, 6 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( DragonSpawn ), 3, myGrid, new GridPos( 6, 6 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( MeatMan ), 3, myGrid, new GridPos( 6, 5 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( PuzzleWraithTaurog02 ), 4, myGrid, new GridPos( 6, 4 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Warlock ), 9, myGrid, new GridPos( 6, 3 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Warlock ), 9, myGrid, new GridPos( 6, 2 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Warlock ), 9, myGrid, new GridPos( 5, 2 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Warlock ), 9, myGrid, new GridPos( 4, 2 ) ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( Warlock ), 9, myGrid, new GridPos( 3, 2 ) ) );
		EventManager.AddEvent( new ItemSpawnEvent( myGrid, new GridPos( 1, 4 ), new FirstStrikeGlyph() ) );
		EventManager.AddEvent( new EnemySpawnEvent( typeof ( TaurogPuzzleBoss03 ), 10, myGrid, new GridPos( 4, 0 ) ) );
		EventManager.AddEvent( new RevealEvent( myGrid, 4, 0 ) );
		AddItemEvent( typeof ( SignpostSpawnEvent ), new object[]{ textManager.GetText( "Puzzle_Taurog03_Hint" ) }, new GridPos( 5, 5 ) );
		AddItemEvent( typeof ( SignpostSpawnEvent ), new object[]{ textManager.GetText( "Puzzle_Taurog03_Hint02" ) }, new GridPos( 0, 4 ) );
		AddItemEvent( typeof ( SignpostSpawnEvent ), new object[]{ textManager.GetText( "Puzzle_Taurog03_Hint03" ) }, new GridPos( 4, 8 ) );
		AddItemEvent( typeof ( SignpostSpawnEvent ), new object[]{ textManager.GetText( "Puzzle_Taurog03_Hint04" ) }, new GridPos( 8, 4 ) );
		base.FinalisePickups();
	}
}
