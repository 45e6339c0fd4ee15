using UnityEngine;

public class SetStateEvent : GameEvent
{
	/// <summary>
	/// This switches the kingdom into the new state. It is not stored.
	/// </summary>
	public SetStateEvent( KingdomState _newState )
	{
		newState = _newState;

		// don't need this one stored
		storeEvent = false;
	}

	public KingdomState newState;

}
