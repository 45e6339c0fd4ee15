/// <summary>
/// Builds a fixed set-piece level with its own generator and tileset, reveals the whole grid, and
/// then partially conceals a ring one cell in from the edge. Its pickups spawn a level-7 Jadetooth
/// carrying a full rejuvenation potion, plus five signposts with localized texts, before the base
/// finalisation.
/// </summary>
public class StrangePotionSetPiece : DungeonBuilderBase 
{
	public StrangePotionSetPiece() : base() 
	{}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new StrangePotionSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);
		RevealGrid();
		
		// i runs from 1 to xBlocks - 2 and indexes both rows and columns; on a 10 by 10 grid, for
		// example, it conceals rows 1 and 8 and columns 1 and 8, for cells 1 to 8.
		for(int i = 1; i < myGrid.xBlocks - 1; i++)
		{
			myGrid.PartiallyConcealGrid(i, 1);
			myGrid.PartiallyConcealGrid(i, myGrid.yBlocks - 2);
			myGrid.PartiallyConcealGrid(1, i);
			myGrid.PartiallyConcealGrid(myGrid.xBlocks - 2, i);
		}
	}
	
	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Jadetooth), 7, myGrid, new GridPos(), new RealFullRejuvePotionItem()));
		
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{TextManager.getTextManager().GetText("DungeonSign_Jadetooth01")}, new GridPos());
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{TextManager.getTextManager().GetText("DungeonSign_Jadetooth02")}, new GridPos());
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{TextManager.getTextManager().GetText("DungeonSign_Jadetooth03")}, new GridPos());
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{TextManager.getTextManager().GetText("DungeonSign_Jadetooth04")}, new GridPos());
		AddItemEvent(typeof(SignpostSpawnEvent), new object[]{TextManager.getTextManager().GetText("DungeonSign_Jadetooth05")}, new GridPos());
		
		base.FinalisePickups();
	}
}
