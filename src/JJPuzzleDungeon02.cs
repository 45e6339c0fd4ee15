/*
 * Builds the second JJ puzzle floor with the same generator and positions as the first, but
 * changes several pieces. It uses the deep Egypt tileset and a level-4 boss, gives a mana potion
 * instead of the health potion, and places a Jehora altar where the quest trigger was. The judge
 * column and both goblins become level-1 imps, and a reveal of the boss cell is queued right after
 * the boss spawn.
 */
using UnityEngine;
public class JJPuzzleDungeon02 : PuzzleDungeonBase
{
	public JJPuzzleDungeon02()
	{
		bossLevel = 4;
	}
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		this.BuildLevel(_gridManager, new JJPuzzleGenerator01(), new EgyptDeepTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		// base.GetType() yields JJPuzzleDungeon02 here, which selects the alternating pleased and
		// angry piety script in JehoraPuzzleHandler.
		EventManager.AddHandler(new JehoraPuzzleHandler(base.GetType()));
		EventManager.AddEvent(new ConvertGodEvent(typeof(JehoraJeheyuHandler), new GodJehoraJeheyu(), -53));
		this.RevealGrid();
		InventoryItem _item = new RevealGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new MightGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new ManaPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
	}
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
        // The altar goes through AddEventAtEndOfQueue, unlike every other spawn in this method,
        // which uses AddEvent.
        EventManager.AddEventAtEndOfQueue(new AltarSpawnEvent(myGrid, new GridPos(7, 1), new GodJehoraJeheyu()));
		for (int row = 2; row <= 6; row++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleImpJJ), 1, myGrid, new GridPos(1, row), null));
			myGrid.PartiallyConcealGrid(1, row);
		}
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleImpJJ), 1, myGrid, new GridPos(7, 4), null));
		myGrid.PartiallyConcealGrid(7, 4);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleImpJJ), 1, myGrid, new GridPos(3, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(JJPuzzleBoss02), 4, myGrid, new GridPos(3, 6), null));
		EventManager.AddEvent(new RevealEvent(myGrid, 3, 6));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5, 1), new SwordItem()));
		EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5, 5), new ShieldItem()));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			textManager.GetText("Puzzle_JJ02_Hint")
		}, new GridPos(5, 7));
		base.FinalisePickups();
	}
}
