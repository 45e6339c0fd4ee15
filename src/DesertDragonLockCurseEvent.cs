/// <summary>
/// Raised when the dragon soul is used, to lay the desert dragon's lock curse.
/// </summary>
public class DesertDragonLockCurseEvent : GameEvent
{
	public DesertDragonLockCurseEvent()
	{
	}
}
