/// <summary>
/// Game event to process some station codeword and set configuration options for next station to load
/// </summary>
public class SetAutoAdvanceEvent : GameEvent
{

	/// <summary>
	/// Event constructor. Set the default values for some configuration options for next station to launch
	/// </summary>
	/// <param name="_auto">If set to <c>true</c> then set the auto start flag to on.</param>
	/// <param name="_saveChoice">If set to <c>true</c> then dont delete saved progress</param>
	public SetAutoAdvanceEvent( bool _auto, bool _saveChoice )
	{
		// These two flags set the start options for the next station that loads.
		auto = _auto;
		save = _saveChoice;
	
		// nothing important to store here
		storeEvent = false;
	}

	public bool auto;
	public bool save;

}
