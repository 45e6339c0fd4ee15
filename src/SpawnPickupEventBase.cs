/// <summary>
/// A base game event that carries a grid cell and its parent level, copied from the constructor's
/// arguments.
/// </summary>
public class SpawnPickupEventBase : GameEvent
{
	public int gridX;
	public int gridY;
	public GridLevel parentLevel;

	public SpawnPickupEventBase(GridLevel _parentLevel, GridPos _gridPos)
	{
		gridX = _gridPos.x;
		gridY = _gridPos.y;
		parentLevel = _parentLevel;
	}
}
