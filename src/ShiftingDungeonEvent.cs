/// <summary>
/// Carries the freshly built grid from ShiftingDungeon.Build to ShiftingDungeonHandler, which opens
/// walls in it.
/// </summary>
public class ShiftingDungeonEvent : GameEvent
{
	public GridLevel grid;

	public ShiftingDungeonEvent(GridLevel _grid)
	{
		this.grid = _grid;
	}

	public override string ToString()
	{
		return base.ToString() + "dungeon shifted out of existence. woooooooo";
	}
}
