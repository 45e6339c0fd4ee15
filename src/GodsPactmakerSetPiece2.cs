/*
 * Same layout as the desert Pactmaker set piece, but on IceCaveTileset: a revealed 20 by 20
 * PactmakerGenerator grid with trigger and altar together at (9,9).
 */
using UnityEngine;

public class GodsPactmakerSetPiece2 : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsPactmakerSetPiece2() 
	{
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new PactmakerGenerator(20,20), new IceCaveTileset(), _isRoot);
		RevealGrid();
	}
	
	protected override void FinalisePickups ()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{ typeof(FindPactmakerEvent), "textures/Blank" }, new GridPos(9,9));
		AddItemEvent(typeof(AltarSpawnEvent), new object[]{ new GodPactmaker()}, new GridPos(9,9));
		base.FinalisePickups ();
	}
	#endregion
}
