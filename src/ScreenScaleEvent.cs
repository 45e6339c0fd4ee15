/*
 * Event that carries a screen scale ratio, with storeEvent set to false.
 */
using UnityEngine;

public class ScreenScaleEvent : GameEvent
{
	public float ratio;

	public ScreenScaleEvent(float _ratio)
	{
		ratio = _ratio;
		storeEvent = false;
	}
}
