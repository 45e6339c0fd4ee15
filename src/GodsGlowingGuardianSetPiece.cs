/*
 * Secret set piece built with GlowingGuardianSetPieceGenerator02 and IceCaveTileset, revealed
 * after building. It only queues a FindGlowingGuardianStartEvent quest trigger at (5,5), passing
 * 16384 where most other set pieces pass a texture path.
 */
using UnityEngine;

public class GodsGlowingGuardianSetPiece : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsGlowingGuardianSetPiece() 
	{
		isSecret = true;
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new GlowingGuardianSetPieceGenerator02(), new IceCaveTileset(), _isRoot);
		RevealGrid();
	}

	protected override void FinalisePickups ()
	{
		TextManager textMaster = TextManager.getTextManager();
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{ typeof(FindGlowingGuardianStartEvent), 16384}, new GridPos(5,5));

		base.FinalisePickups ();
	}
	#endregion
}
