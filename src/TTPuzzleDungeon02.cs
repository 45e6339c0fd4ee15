/// <summary>
/// Sets up the second fixed puzzle level on the same generated grid and tileset as the first. Build
/// registers the same two handlers, queues the god conversion and 5 experience for the player, and
/// reveals the grid without granting an item. FinalisePickups places the altar, 30 gold, a
/// health-potion shop, a PuzzleMeatManTikki, five MeatMen, the boss and a hint signpost at fixed
/// cells. It then runs the base step and sets starting gold to 25.
/// </summary>
public class TTPuzzleDungeon02 : PuzzleDungeonBase
	
{
	public TTPuzzleDungeon02 ()
	{
		bossLevel = 2;
	}

	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new TTPuzzleGenerator01(), new SwampRuinTileset(), _isRoot);

		EventManager.AddHandler (new GodPuzzleHandler ());
		EventManager.AddHandler(new TikkiTookiPuzzleHandler(this.GetType()));

		// Same conversion event as the first puzzle level, but with -28 rather than -7 as its last
		// argument.
		EventManager.AddEvent(new ConvertGodEvent(typeof(TikkiTookiHandler), new GodTikkiTooki(), -28));
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 5));

		this.RevealGrid();


	}

	protected override void FinalisePickups (){
		TextManager textManager = TextManager.getTextManager();

		EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(2,1), new GodTikkiTooki()));

		EventManager.AddEvent(new GoldSpawnEvent(myGrid, new GridPos(2,6), 30));

		EventManager.AddEvent(new ShopSpawnEvent(myGrid, new GridPos(3,1), new HealthPotionItem()));


		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManTikki), 2, myGrid, new GridPos(2,2), null));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(1,5), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(3,5), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(1,3), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(3,3), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(3,7), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiPuzzleBoss02), 2, myGrid, new GridPos(1,7), null));
		AddItemEvent(typeof(SignpostSpawnEvent),new object [] {textManager.GetText("Puzzle_Tikki02_Hint")}, new GridPos(2,3));
		base.FinalisePickups();

		EventManager.AddEvent(new SetStartingGoldEvent(GameManager.player, 25));
	}




	
	
}
