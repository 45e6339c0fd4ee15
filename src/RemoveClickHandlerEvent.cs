/*
 * An event with no payload. Its ToString appends a note about removing the active click handler.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RemoveClickHandlerEvent : GameEvent
{
	public RemoveClickHandlerEvent()
	{
	}

	public override string ToString()
	{
		return base.ToString() + "Remove and click handler that is currently active";
	}
}
