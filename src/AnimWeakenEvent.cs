/// <summary>
/// Event holding a grid position and a delay, never marked for storing.
/// </summary>
public class AnimWeakenEvent : GameEvent {

	public GridPos position;
	public float delay;
	
	public AnimWeakenEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
        storeEvent = false;
    }
}
