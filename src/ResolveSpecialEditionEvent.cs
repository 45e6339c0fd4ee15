/*
 * An event with no payload that is created with storeEvent cleared.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class ResolveSpecialEditionEvent : GameEvent
{
	public ResolveSpecialEditionEvent()
	{
		storeEvent = false;
	}
}
