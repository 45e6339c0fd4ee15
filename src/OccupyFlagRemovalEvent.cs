/// <summary>
/// Game event carrying the GridLevel named in its occupy-flag wipe text.
/// </summary>
public class OccupyFlagRemovalEvent : GameEvent
{
	public GridLevel grid;

	public OccupyFlagRemovalEvent(GridLevel _grid)
	{
		grid = _grid;
	}

	public override string ToString()
	{
		return base.ToString() + " Occupy flags wiped from dungeon.";
	}
}
