/// <summary>
/// Spawn request for an attack pickup; a gridX of -1 makes AttackPickupHandler choose a random
/// position.
/// </summary>
public class AttackSpawnEvent : SpawnPickupEventBase
{
    public AttackSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos)
    {
    }
}
