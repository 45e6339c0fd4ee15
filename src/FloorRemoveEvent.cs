using System;

// A game event that removes a floor tile from a grid.
public class FloorRemoveEvent : GameEvent
{
	/// <summary>
	/// Grid square where the floor tile is removed.
	/// </summary>
	public GridPos pos;
	
	// Constructor.
	public FloorRemoveEvent(GridPos _pos) : base()
	{
		pos = _pos;
	}
	
	public override String ToString()
	{
		return base.ToString() + " floor destroyed at (" + pos.x + ", " + pos.y +")";
	}
}
