/*
 * A spawn-pickup event that passes its level and grid position to its base.
 */
using UnityEngine;
public class SpawnBlockerEvent : SpawnPickupEventBase
{
    public SpawnBlockerEvent(GridLevel _parentLevel, GridPos _gridPos)
        : base(_parentLevel, _gridPos)
    {
    }
}
