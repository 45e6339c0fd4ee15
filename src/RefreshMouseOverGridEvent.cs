/*
 * An event with no payload and storeEvent cleared. Its ToString appends a short note.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RefreshMouseOverGridEvent : GameEvent
{
	public RefreshMouseOverGridEvent()
	{
		storeEvent = false;
	}

	public override string ToString()
	{
		return base.ToString() + " mouse refreshed";
	}
}
