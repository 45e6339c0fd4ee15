/// <summary>
/// No fields; queued by the change-profile buttons so the profile choice plays the main theme.
/// </summary>
public class MusicReturnToProfilesEvent : GameEvent
{
    public MusicReturnToProfilesEvent()
    {
        storeEvent = false;
    }
}
