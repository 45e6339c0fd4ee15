/*
 * Secret set piece: a TaurogColosseumSetPieceGenerator level on DungeonPainTileset, revealed after
 * building. It queues only a FindTaurogEvent trigger at (7,7), passing 16396, the same number
 * GodTaurog uses as its spriteNumber.
 */
using UnityEngine;

public class GodsTaurogSetPiece : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsTaurogSetPiece() 
	{
		isSecret = true;
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TaurogColosseumSetPieceGenerator(), new DungeonPainTileset(), _isRoot);
		RevealGrid();
	}

	protected override void FinalisePickups ()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{ typeof(FindTaurogEvent), 16396}, new GridPos(7,7));

		base.FinalisePickups ();
	}
	#endregion
}
