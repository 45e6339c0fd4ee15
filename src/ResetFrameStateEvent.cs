/*
 * An event that names a frame state to reset, created with storeEvent cleared.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class ResetFrameStateEvent : GameEvent
{
	public string stateToReset;

	public ResetFrameStateEvent(string _stateToReset)
	{
		stateToReset = _stateToReset;
		storeEvent = false;
	}
}
