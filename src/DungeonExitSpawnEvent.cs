/// <summary>
/// Spawn request for the dungeon's exit stairs.
/// </summary>
public class DungeonExitSpawnEvent : SpawnPickupEventBase
{
	public DungeonExitSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos)
	{
	}
}
