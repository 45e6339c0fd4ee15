/*
 * Game event carrying a start position, a target interface anchor, an integer amount and a delay,
 * with storeEvent switched off.
 */
using UnityEngine;

public class AnimPietyTrailEvent : GameEvent
{
	public Vector3 startPosition;
	public InterfaceAnchor targetAnchor;
	public int pietyAmount;
	public float delay;
	
	public AnimPietyTrailEvent(Vector3 _startPosition, InterfaceAnchor _targetAnchor, int _pietyAmount, float _delay )
	{
		startPosition = _startPosition;
		targetAnchor = _targetAnchor;
		pietyAmount = _pietyAmount;
		delay = _delay;
		storeEvent = false;
	}
}
