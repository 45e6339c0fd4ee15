/*
 * Secret set piece: a MysteraTempleSetPieceGenerator level on EgyptTileset, revealed after
 * building. FinalisePickups puts the quest trigger and Mystera Annur altar at (7,11) and spawns a
 * MysteraGuardian with 10 at (7,9), two cells away in y.
 */
using UnityEngine;

public class GodsMysteraSetPiece : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsMysteraSetPiece() 
	{
		isSecret = true;
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new MysteraTempleSetPieceGenerator(), new EgyptTileset(), _isRoot);
		RevealGrid();
	}
	
	protected override void FinalisePickups ()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{ typeof(FindMysteraEvent), "textures/Blank" }, new GridPos(7,11));
		AddItemEvent(typeof(AltarSpawnEvent), new object[]{ new GodMysteraAnnur()}, new GridPos(7,11));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MysteraGuardian), 10, myGrid, new GridPos(7,9), null));
		base.FinalisePickups ();
	}
	#endregion
}
