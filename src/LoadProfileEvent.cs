/// <summary>
/// An event that carries only a profile name and leaves storeEvent as the base sets it.
/// </summary>
public class LoadProfileEvent : GameEvent
{
    public string profileName;

    public LoadProfileEvent(string _profileName)
    {
        profileName = _profileName;
    }
}
