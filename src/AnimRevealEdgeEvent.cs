/// <summary>
/// Event bundling the level, a grid position, the sprite to reveal and a delay; the constructor
/// copies each argument and clears storeEvent so the event is not stored.
/// </summary>
public class AnimRevealEdgeEvent : GameEvent {
    
    public GridLevel parentLevel;
    public GridPos position;
    public SpriteBase revealSprite;
    public float delay;

    public AnimRevealEdgeEvent(GridLevel _level, GridPos _position, SpriteBase _sprite, float _delay) {
        delay = _delay;
        parentLevel = _level;
        position = _position;
        revealSprite = _sprite;
        storeEvent = false;
    }
}
