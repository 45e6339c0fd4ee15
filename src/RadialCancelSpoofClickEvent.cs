using UnityEngine;

/// <summary>
/// Stops the next targeted item use from sending the fake grid click.
/// </summary>
public class RadialCancelSpoofClickEvent : GameEvent
{
	public RadialCancelSpoofClickEvent()
	{
		storeEvent = false;
	}// end RadialCancelSpoofClickEvent()
}//end class
