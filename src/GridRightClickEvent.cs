/// <summary>
/// Event that carries a right-clicked grid position and is marked not stored; ToString appends its
/// x and y.
/// </summary>
public class GridRightClickEvent : GameEvent 
{	
	public GridPos mousePos;	
	
	public GridRightClickEvent(GridPos _mousePos)
	{
		mousePos = _mousePos;		
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + " Right Clicked at x: " + mousePos.x + " y: " + mousePos.y;
	}
}
