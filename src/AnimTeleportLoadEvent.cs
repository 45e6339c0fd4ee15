/// <summary>
/// Carries no data; its constructor only clears storeEvent so it is not stored.
/// </summary>
public class AnimTeleportLoadEvent : GameEvent {

	public AnimTeleportLoadEvent()
	{
        storeEvent = false;
    }
}
