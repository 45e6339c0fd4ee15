/// <summary>
/// A spawn-pickup event for a level and grid cell that adds nothing to its base.
/// </summary>
public class HealthSpawnEvent : SpawnPickupEventBase
{
    public HealthSpawnEvent(GridLevel _parentLevel, GridPos _gridPos)
        : base(_parentLevel, _gridPos)
    {

    }
}
