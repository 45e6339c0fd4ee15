/// <summary>
/// Pickup spawn event that passes its level and grid position straight to the base.
/// </summary>
public class AcidBloodSpawnEvent : SpawnPickupEventBase
{
    public AcidBloodSpawnEvent(GridLevel _parentLevel, GridPos _gridPos)
        : base(_parentLevel, _gridPos)
    {
    }
}
