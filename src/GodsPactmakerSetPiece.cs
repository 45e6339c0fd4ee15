/*
 * Builds a revealed 20 by 20 PactmakerGenerator level on DesertTileset, then places a
 * FindPactmakerEvent quest trigger and a Pactmaker altar together at (9,9) before the base pickup
 * step.
 */
using UnityEngine;

public class GodsPactmakerSetPiece : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsPactmakerSetPiece() 
	{
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new PactmakerGenerator(20,20), new DesertTileset(), _isRoot);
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
