/*
 * Spawn event for an altar, adding the god it belongs to alongside the level and position held by
 * the base spawn event.
 */
using UnityEngine;

public class AltarSpawnEvent : SpawnPickupEventBase
{
    public GodBase god;

    public AltarSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, GodBase _god) : base(_parentLevel, _gridPos)
    {
        god = _god;
    }
}
