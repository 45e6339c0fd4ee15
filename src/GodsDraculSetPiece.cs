/*
 * Set piece built from DraculCryptSetPieceGenerator and EgyptDeepTileset; its only extra pickup is
 * a FindDraculEvent quest trigger at (5,1), queued before the base pickup step.
 */
using UnityEngine;

public class GodsDraculSetPiece : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsDraculSetPiece() 
	{
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new DraculCryptSetPieceGenerator(), new EgyptDeepTileset(), _isRoot);
	}
	
	protected override void FinalisePickups ()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{ typeof(FindDraculEvent), "textures/Blank" }, new GridPos(5,1));
		base.FinalisePickups ();
	}
	#endregion
}
