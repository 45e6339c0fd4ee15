using UnityEngine;

/// <summary>
/// The opacity runs from 0 to 1. The settings panel only sends 0, 0.25, 0.5, 0.75 or 1.
/// </summary>
public class SelectorOpacitySetEvent : GameEvent
{
	public SelectorOpacitySetEvent( float _opacity )
	{
		opacity = _opacity;

		// don't need to store it
		storeEvent = false;
	}

	public float opacity;
}
