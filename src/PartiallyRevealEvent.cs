/// <summary>
/// Event data holding a grid level and the x, y cell it concerns, all set by the constructor.
/// </summary>
public class PartiallyRevealEvent : GameEvent {
	public GridLevel grid;
	public int xGridPos;
	public int yGridPos;
	
	public PartiallyRevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos) {
		grid = _grid;
		xGridPos = _xGridPos;
		yGridPos = _yGridPos;
	}
}
