/*
 * Builds a CultGoatGenerator level on SwampRuinTileset without revealing it. FinalisePickups
 * queues a single TikkiTooki01 spawn with 1 at (1,1) before the base pickup step.
 */
using UnityEngine;

public class GodsTikkiTookiSetPiece02 : DungeonBuilderBase 
{
	#region Contructor and Overrides
	
	public GodsTikkiTookiSetPiece02() 
	{
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new CultGoatGenerator(), new SwampRuinTileset(), _isRoot);
	}
	
	protected override void FinalisePickups ()
	{
		TextManager textMaster = TextManager.getTextManager();
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiTooki01), 1, myGrid, new GridPos(1,1), null));
		base.FinalisePickups ();
	}
	#endregion
}
