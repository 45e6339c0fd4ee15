/// <summary>
/// Event holding a grid position and a delay, built with storeEvent cleared so it is not stored.
/// </summary>
public class AnimRetaliateEvent : GameEvent {
    public GridPos position;
    
    public float delay;

    public AnimRetaliateEvent(GridPos _position, float _delay) {
        delay = _delay;
        position = _position;
        storeEvent = false;
    }
}
