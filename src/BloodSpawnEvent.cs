/*
 * Spawn event carrying a level and a cell; BloodPickupHandler places a BloodPickup there.
 */
using UnityEngine; 
 
public class BloodSpawnEvent : SpawnPickupEventBase
{    
    public BloodSpawnEvent(GridLevel _parentLevel, GridPos _gridPos)
        : base(_parentLevel, _gridPos)
    {
    }
}
