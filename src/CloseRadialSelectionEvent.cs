/*
 * A parameterless game event whose constructor sets storeEvent to false.
 */
using UnityEngine;

public class CloseRadialSelectionEvent : GameEvent
{
	public CloseRadialSelectionEvent()
	{
		storeEvent = false;
	}
}
