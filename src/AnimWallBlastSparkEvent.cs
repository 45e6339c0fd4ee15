/// <summary>
/// Event holding only a delay; the constructor clears storeEvent so it is not stored.
/// </summary>
public class AnimWallBlastSparkEvent : GameEvent {
	
	public float delay;
    
    public AnimWallBlastSparkEvent(float _delay) {
		delay = _delay;
        storeEvent = false;
    }
}
