/*
 * An event with no payload. Its ToString appends a note that the strike blessing was removed.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RemoveConsecrateEvent : GameEvent
{
	public RemoveConsecrateEvent()
	{
	}

	public override string ToString()
	{
		return base.ToString() + " Strike blessing removed.";
	}
}
