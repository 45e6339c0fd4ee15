/// <summary>
/// Event holding a grid position, the sprite to reveal and a delay, with storeEvent cleared on
/// construction.
/// </summary>
public class AnimRevealEvent : GameEvent {

	public GridPos position;
    public SpriteBase revealSprite;
	public float delay;
	
	public AnimRevealEvent(GridPos _position, SpriteBase _sprite, float _delay)
	{
		delay = _delay;
		position = _position;
        revealSprite = _sprite;
        storeEvent = false;
    }
}
