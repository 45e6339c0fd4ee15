/// <summary>
/// Sets up a fixed puzzle level. Build lays out the grid with TTPuzzleGenerator01 and the swamp
/// ruin tileset, registers the god-puzzle and Tikki Tooki puzzle handlers, queues a god conversion
/// with -7 and reveals the whole grid, then gives the player a SwapGlyph. FinalisePickups queues
/// the altar, 5 gold, two goblins, the boss and a hint signpost at fixed cells. It then runs the
/// base step and afterwards sets starting gold to 25.
/// </summary>
public class TTPuzzleDungeon01 : PuzzleDungeonBase
	
{
	public TTPuzzleDungeon01 ()
	{
		bossLevel = 2;
	}

	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build (_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new TTPuzzleGenerator01(), new SwampRuinTileset(), _isRoot);

		EventManager.AddHandler (new GodPuzzleHandler ());
		EventManager.AddHandler(new TikkiTookiPuzzleHandler(this.GetType()));

		EventManager.AddEvent(new ConvertGodEvent(typeof(TikkiTookiHandler), new GodTikkiTooki(), -7));

		this.RevealGrid();

		InventoryItem newItem = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), newItem));


	}

	protected override void FinalisePickups (){
		TextManager textManager = TextManager.getTextManager();

		EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(2,2), new GodTikkiTooki()));

		EventManager.AddEvent(new GoldSpawnEvent(myGrid, new GridPos(2,5), 5));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(3,5), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(1,5), null));


		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiPuzzleBoss01), 2, myGrid, new GridPos(2,7), null));
		AddItemEvent(typeof(SignpostSpawnEvent),new object [] {textManager.GetText("Puzzle_Tikki01_Hint")}, new GridPos(3,1));
		base.FinalisePickups();

		EventManager.AddEvent(new SetStartingGoldEvent(GameManager.player, 25));
	}




	
	
}
