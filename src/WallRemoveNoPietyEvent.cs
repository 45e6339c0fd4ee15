/*
 * Event carrying the level and grid position of a removed wall, with the same text form as the
 * other wall-removal event.
 */
using UnityEngine;

public class WallRemoveNoPietyEvent : GameEvent
{
	public GridPos pos;
	public GridLevel grid;
	
	public WallRemoveNoPietyEvent(GridLevel _grid,GridPos _pos)
	{
		grid = _grid;
		pos = _pos;
	}
	
	public override string ToString()
	{
		return base.ToString() + " Wall destroyed at ("+pos.x+", "+pos.y+")";
	}
}
