/*
 * Builds the first JJ puzzle floor on a fixed layout. After the base build it generates the level
 * with the Egypt tileset, registers the puzzle handlers, queues conversion to Jehora Jeheyu,
 * reveals the grid and queues four starting items for the player. FinalisePickups then places a
 * quest trigger, a column of judges, two goblins, the boss, a sword, a shield and a hint sign, and
 * hands over to the base last.
 */
using UnityEngine;
public class JJPuzzleDungeon01 : PuzzleDungeonBase
{
	public JJPuzzleDungeon01()
	{
		bossLevel = 2;
	}
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		this.BuildLevel(_gridManager, new JJPuzzleGenerator01(), new EgyptTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		// base.GetType() returns the runtime type, so the handler receives JJPuzzleDungeon01 and
		// uses that dungeon's scripted piety rolls.
		EventManager.AddHandler(new JehoraPuzzleHandler(base.GetType()));
		EventManager.AddEvent(new ConvertGodEvent(typeof(JehoraJeheyuHandler), new GodJehoraJeheyu(), 0));
		this.RevealGrid();
		InventoryItem _item = new RevealGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new MightGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
		_item = new HealthPotionItem();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
	}
	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(JehoraPuzzleEvent),
			16401
		}, new GridPos(7, 1));
		// Rows 2 to 6 of column 1 each get a level-10 judge on a partially concealed cell.
		for (int row = 2; row <= 6; row++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleJudgeJJ), 10, this.myGrid, new GridPos(1, row), null));
			this.myGrid.PartiallyConcealGrid(1, row);
		}
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinJJ), 1, this.myGrid, new GridPos(7, 4), null));
		this.myGrid.PartiallyConcealGrid(7, 4);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGoblinJJ), 1, this.myGrid, new GridPos(3, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(JJPuzzleBoss01), 2, this.myGrid, new GridPos(3, 6), null));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(5, 1), new SwordItem()));
		EventManager.AddEvent(new ItemSpawnEvent(this.myGrid, new GridPos(5, 5), new ShieldItem()));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			textManager.GetText("Puzzle_JJ01_Hint")
		}, new GridPos(5, 7));
		base.FinalisePickups();
	}
}
