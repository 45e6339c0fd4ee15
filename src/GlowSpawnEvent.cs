/// <summary>
/// Spawn request; aboveFog makes GlowPickupHandler build GlowOverFogPickup, otherwise
/// GlowUnderFogPickup.
/// </summary>
public class GlowSpawnEvent : SpawnPickupEventBase
{
	public bool aboveFog;
	
	public GlowSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, bool _aboveFog) : base(_parentLevel, _gridPos)
	{
		aboveFog = _aboveFog;
	}
}
