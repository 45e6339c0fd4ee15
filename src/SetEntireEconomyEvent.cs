using UnityEngine;

public class SetEntireEconomyEvent : GameEvent
{
	public int value;
	
	/// <summary>
	/// The value is applied to the whole economy. The event is not stored.
	/// </summary>
	public SetEntireEconomyEvent( int _value )
	{
		value = _value;
		
		// don't need to store
		storeEvent = false;
	}
}
