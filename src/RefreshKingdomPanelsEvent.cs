/*
 * An event with no payload that is created with storeEvent cleared.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RefreshKingdomPanelsEvent : GameEvent
{
	public RefreshKingdomPanelsEvent()
	{
		storeEvent = false;
	}
}
