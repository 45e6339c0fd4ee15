/// <summary>
/// Pickup spawn event carrying the signpost message; SignpostHandler treats a gridX of -1 as a
/// request for a random clear cell.
/// </summary>
public class SignpostSpawnEvent : SpawnPickupEventBase
{
	public string message;

	public SignpostSpawnEvent(GridLevel _parentLevel, GridPos _gridPos, string _message) : base(_parentLevel, _gridPos)
	{
		this.message = _message;
	}
}
