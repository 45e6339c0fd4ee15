/// <summary>
/// Game event carrying the grid level it refers to, with a fixed text label appended in ToString.
/// </summary>
public class JehoraDungeonEvent : GameEvent
{
	public GridLevel grid;

	public JehoraDungeonEvent(GridLevel _grid)
	{
		grid = _grid;
	}

	public override string ToString()
	{
		return base.ToString() + "dungeon shifted out of existence. woooooooo";
	}
}
