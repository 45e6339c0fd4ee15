/*
 * Set piece that builds its level with BinlorMineSetPieceGenerator and CaveTileset.
 * FinalisePickups puts a FindBinlorEvent quest trigger and a Binlor altar on the same cell (2,8),
 * a wall blast glyph with ConversionValue 0 at (2,1), and gold spawns of 3 at (0,3) and (4,6). It
 * then runs the base pickup step and logs to the Unity console.
 */
using UnityEngine;

public class GodsBinlorSetPiece : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsBinlorSetPiece() 
	{
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new BinlorMineSetPieceGenerator(), new CaveTileset(), _isRoot);
	}
	
	protected override void FinalisePickups ()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]{ typeof(FindBinlorEvent), "textures/Blank" }, new GridPos(2,8));
		AddItemEvent(typeof(AltarSpawnEvent), new object[]{ new GodBinlor()}, new GridPos(2,8));
		
		WallBlastGlyph wbg = new WallBlastGlyph();
		wbg.ConversionValue = 0;
		AddItemEvent(typeof(ItemSpawnEvent), new object[]{wbg}, new GridPos(2,1));

		AddItemEvent(typeof(GoldSpawnEvent), new object[]{3}, new GridPos(0,3));
		AddItemEvent(typeof(GoldSpawnEvent), new object[]{3}, new GridPos(4,6));



		base.FinalisePickups ();
		UnityEngine.Debug.Log("BINLOR");
	}
	#endregion
}
