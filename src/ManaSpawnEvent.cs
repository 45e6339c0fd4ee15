/// <summary>
/// Spawn event for a mana pickup, answered by ManaPickupHandler.
/// </summary>
public class ManaSpawnEvent : SpawnPickupEventBase
{
    public ManaSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos)
    {
    }
}
