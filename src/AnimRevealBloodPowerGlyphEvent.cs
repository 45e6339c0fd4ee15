/// <summary>
/// Event holding a grid position and a delay; the constructor clears storeEvent, so it is not
/// stored.
/// </summary>
public class AnimRevealBloodPowerGlyphEvent : GameEvent {
    
    public GridPos position;
    public float delay;

    public AnimRevealBloodPowerGlyphEvent(GridPos _position, float _delay) {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
