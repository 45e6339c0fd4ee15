/// <summary>
/// Game event to enable/disable web server save fail allowance
/// </summary>
public class SetIgnoreSaveFailEvent : GameEvent
{
	public SetIgnoreSaveFailEvent( bool _ignore )
	{
		// When true, a failed web save is allowed to pass.
		ignore = _ignore;

		// no need to store this event
		storeEvent = false;
	}

	public bool ignore;

}
