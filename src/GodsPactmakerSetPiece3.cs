/*
 * Same layout as the other Pactmaker set pieces, but on DeepCaveTileset: a revealed 20 by 20
 * PactmakerGenerator grid whose quest trigger and Pactmaker altar share cell (9,9).
 */
using UnityEngine;

public class GodsPactmakerSetPiece3 : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsPactmakerSetPiece3() 
	{
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new PactmakerGenerator(20,20), new DeepCaveTileset(), _isRoot);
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
