/// <summary>
/// Sets up the third puzzle level from TikkiTookiSetPieceGenerator instead of TTPuzzleGenerator01,
/// so its coordinates sit around 7 to 12 rather than inside a 5 by 9 block. Build registers the god
/// and Tikki Tooki puzzle handlers, queues the god conversion with -22, reveals the grid and then
/// partially conceals three cells. It also gives the player a TikkiCharmItem. FinalisePickups
/// places the altar, three shops, five MeatMen, the level-1 boss and a signpost, runs the base
/// step, then sets starting gold to 100.
/// </summary>
public class TTPuzzleDungeon03 : PuzzleDungeonBase
	
{
	public TTPuzzleDungeon03 ()
	{
		bossLevel = 1;
	}

	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new TikkiTookiSetPieceGenerator(), new SwampRuinTileset(), _isRoot);

		EventManager.AddHandler (new GodPuzzleHandler ());
		EventManager.AddHandler(new TikkiTookiPuzzleHandler(this.GetType()));

		EventManager.AddEvent(new ConvertGodEvent(typeof(TikkiTookiHandler), new GodTikkiTooki(), -22));


		this.RevealGrid();
		// Runs after RevealGrid so these cells end up partly hidden; the pair 11, 12 is the same
		// cell where FinalisePickups spawns the boss.
		myGrid.PartiallyConcealGrid(9, 13);
		myGrid.PartiallyConcealGrid(10, 13);
		myGrid.PartiallyConcealGrid(11, 12);

		InventoryItem newItem = new TikkiCharmItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), newItem));


	}

	protected override void FinalisePickups (){
		TextManager textManager = TextManager.getTextManager();

		EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(9,8), new GodTikkiTooki()));

		EventManager.AddEvent(new ShopSpawnEvent(myGrid, new GridPos(7,8), new HealthPotionItem()));

		EventManager.AddEvent(new ShopSpawnEvent(myGrid, new GridPos(7,11), new VenomSwordItem()));

		EventManager.AddEvent(new ShopSpawnEvent(myGrid, new GridPos(12,9), new BadgeOfHonourItem()));


		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(8,12), null));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(12,8), null));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(9,9), null));
		
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(9,7), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(7,9), null));



		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiPuzzleBoss03), 1, myGrid, new GridPos(11,12), null));
		AddItemEvent(typeof(SignpostSpawnEvent),new object [] {textManager.GetText("Puzzle_Tikki03_Hint")}, new GridPos(10,10));
		base.FinalisePickups();

		EventManager.AddEvent(new SetStartingGoldEvent(GameManager.player, 100));
	}




	
	
}
