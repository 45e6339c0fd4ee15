/// <summary>
/// Adds no fields or logic to SpawnPickupEventBase; only its type distinguishes it.
/// </summary>
public class GlowSelectSpawnEvent : SpawnPickupEventBase
{
	public GlowSelectSpawnEvent(GridLevel _parentLevel, GridPos _gridPos) : base(_parentLevel, _gridPos)
	{
	}
}
