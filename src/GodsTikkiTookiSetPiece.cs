/*
 * Builds the TikkiTookiSetPieceGenerator level on DeepCaveTileset and, unlike most set pieces
 * here, does not reveal it. FinalisePickups spawns a TikkiTookiAvatar with 1 at (11,11). It then
 * places eight stairs pickups in adjacent pairs around the middle: (9,6) and (10,6), (9,13) and
 * (10,13), (6,9) and (6,10), (13,9) and (13,10).
 */
using UnityEngine;

public class GodsTikkiTookiSetPiece : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsTikkiTookiSetPiece() 
	{
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TikkiTookiSetPieceGenerator(), new DeepCaveTileset(), _isRoot);
	}
	
	protected override void FinalisePickups ()
	{
		TextManager textMaster = TextManager.getTextManager();
		// The avatar is queued directly through EventManager rather than AddItemEvent, as the
		// guardian spawns in the other set pieces are.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiTookiAvatar), 1, myGrid, new GridPos(11,11), null));
		// Each stairs event gets myGrid and its own GridPos as arguments, separate from the
		// GridPos where the pickup itself is placed.
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[]{ myGrid, new GridPos(4,15)}, new GridPos(9,6));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[]{ myGrid, new GridPos(15,4)}, new GridPos(10,6));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[]{ myGrid, new GridPos(17,9)}, new GridPos(9,13));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[]{ myGrid, new GridPos(4,4)}, new GridPos(10,13));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[]{ myGrid, new GridPos(15,15)}, new GridPos(6,9));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[]{ myGrid, new GridPos(9,2)}, new GridPos(6,10));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[]{ myGrid, new GridPos(10,17)}, new GridPos(13,9));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[]{ myGrid, new GridPos(2,10)}, new GridPos(13,10));
		base.FinalisePickups ();
	}
	#endregion
}
