using UnityEngine;

/// <summary>
/// Signals the end of a radial button click; not stored.
/// </summary>
public class RadialButtonClickEndEvent : GameEvent
{
	public RadialButtonClickEndEvent()
	{
		storeEvent = false;
	}// end RadialButtonClickEndEvent()
}//end class
