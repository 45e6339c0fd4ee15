/*
 * Event holding a grid position and a delay; its constructor clears storeEvent so it is not
 * stored.
 */
using UnityEngine;

public class AnimWallDestructionEvent : GameEvent {

	public GridPos position;
	public float delay;
	
	public AnimWallDestructionEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
        storeEvent = false;
    }
}
