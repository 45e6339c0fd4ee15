/// <summary>
/// Event holding a grid position, its parent level and a delay; the constructor copies these and
/// clears storeEvent so it is not stored.
/// </summary>
public class AnimSecretRevealEvent : GameEvent {
    
    public GridPos position;
    public GridLevel parentLevel;
    public float delay;

    public AnimSecretRevealEvent(GridPos _position, GridLevel _parentLevel, float _delay) {
        delay = _delay;
        parentLevel = _parentLevel;
        position = _position;
        storeEvent = false;
    }
}
