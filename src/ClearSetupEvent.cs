/*
 * A parameterless game event that is constructed with storeEvent set to false.
 */
using UnityEngine;

public class ClearSetupEvent : GameEvent
{
	public ClearSetupEvent()
	{
		this.storeEvent = false;
	}
}
