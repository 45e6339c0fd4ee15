using UnityEngine;

/// <summary>
/// Pointer left a radial button; not stored.
/// </summary>
public class RadialButtonMouseOutEvent : GameEvent
{
	public RadialButtonMouseOutEvent()
	{
		storeEvent = false;
	}// end RadialButtonMouseOutEvent()
}//end class
