/*
 * Event recording that the wall at a grid position on a level was removed, with a flag telling
 * whether a glyph knock removed it.
 */
using UnityEngine;

public class WallRemoveEvent : GameEvent
{
	public GridPos pos;
	public GridLevel grid;
	/// <summary>
	/// Set to false by the two-argument constructor.
	/// </summary>
	public bool glyphKnock;
	
	public WallRemoveEvent(GridLevel _grid,GridPos _pos)
	{
		grid = _grid;
		pos = _pos;
		glyphKnock = false;
	}

	public WallRemoveEvent(GridLevel _grid,GridPos _pos, bool _glyphKnock)
	{
		grid = _grid;
		pos = _pos;
		glyphKnock = _glyphKnock;
	}
	
	public override string ToString()
	{
		return base.ToString() + " Wall destroyed at ("+pos.x+", "+pos.y+")";
	}
}
