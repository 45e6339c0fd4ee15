/// <summary>
/// Event holding a from and a to grid position plus a delay; its constructor clears storeEvent so
/// it is not stored.
/// </summary>
public class AnimTeleportEvent : GameEvent {

	public GridPos fromPosition;
	public GridPos toPosition;
	public float delay;
	
	public AnimTeleportEvent(GridPos _fromPosition, GridPos _toPosition, float _delay)
	{
		delay = _delay;
		fromPosition = _fromPosition;
		toPosition = _toPosition;
        storeEvent = false;
    }
}
