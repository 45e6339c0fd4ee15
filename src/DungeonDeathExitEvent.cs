/// <summary>
/// Raised when the player leaves the dungeon without surviving: after death, or on retiring.
/// </summary>
public class DungeonDeathExitEvent : GameEvent
{
	public DungeonDeathExitEvent()
	{
	}
}
