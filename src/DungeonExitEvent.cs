/// <summary>
/// Raised when the player leaves the dungeon. A handler may set cancelled to keep the player in,
/// and later handlers then skip it.
/// </summary>
public class DungeonExitEvent : GameEvent
{
	public bool cancelled;

	public DungeonExitEvent()
	{
		cancelled = false;
	}
}
