/// <summary>
/// Event holding a level, a grid position and a delay; the constructor clears storeEvent so it is
/// not stored.
/// </summary>
public class AnimTrophyHighlightEvent : GameEvent {

    public GridLevel level;
	public GridPos position;
	public float delay;
	
	public AnimTrophyHighlightEvent(GridLevel _level, GridPos _position, float _delay)
	{
		delay = _delay;
        level = _level;
		position = _position;
        storeEvent = false;
    }
}
