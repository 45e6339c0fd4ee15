/// <summary>
/// Event that carries a transmutation seal item, a grid level and one target cell, given as x and
/// y, to its handlers.
/// </summary>
public class TransmuteWallEvent : GameEvent
{
	public TransmuteWallEvent(InventoryItem _transmutationSeal, GridLevel _grid, int _gridX, int _gridY)
	{
		this.transmutationSeal = _transmutationSeal;
		this.grid = _grid;
		this.gridX = _gridX;
		this.gridY = _gridY;
	}

	public InventoryItem transmutationSeal;
	public GridLevel grid;
	public int gridX;
	public int gridY;
}
