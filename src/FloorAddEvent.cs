using System;

// A game event that adds a floor tile to a grid.
public class FloorAddEvent : GameEvent
{
	/// <summary>
	/// Grid square where the floor tile is added.
	/// </summary>
	public GridPos pos;
	
	// Constructor.
	public FloorAddEvent(GridPos _pos) : base()
	{
		pos = _pos;
	}
	
	public override String ToString()
	{
		return base.ToString() + " floor added at (" + pos.x + ", " + pos.y +")";
	}
}
