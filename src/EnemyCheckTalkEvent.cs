/// <summary>
/// EnemyCheckTalkEvent event.
/// </summary>
public class EnemyCheckTalkEvent : GameEvent
{
	/// <summary>
	/// The grid and cell to check; the handler acts only when this grid is the current one.
	/// </summary>
	public GridLevel grid;
	public int xGridPos;
	public int yGridPos;

	public EnemyCheckTalkEvent (GridLevel _grid, int _xGridPos, int _yGridPos)
	{
		grid = _grid;
		xGridPos = _xGridPos;
		yGridPos	= _yGridPos;
	}
}
