/*
 * An event with no payload and no fields of its own.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RemoveWhurrSwordEvent : GameEvent
{
	public RemoveWhurrSwordEvent()
	{
	}
}
