/// <summary>
/// Event holding a grid position and a delay, never marked for storing.
/// </summary>
public class AnimSlayEvent : GameEvent {

	public GridPos position;
	public float delay;
	
	public AnimSlayEvent(GridPos _position, float _delay)
	{
		delay = _delay;
		position = _position;
        storeEvent = false;
    }
}
