/// <summary>
/// Game event that only carries the dungeon builder passed to its constructor.
/// </summary>
public class ItemPlacementEvent : GameEvent
{
	public DungeonBuilderBase parentBuilder;

	public ItemPlacementEvent(DungeonBuilderBase _parentBuilder)
	{
		parentBuilder = _parentBuilder;
	}
}
