/// <summary>
/// An event that carries only a profile name and leaves storeEvent as the base sets it.
/// </summary>
public class LoadKingdomStartEvent : GameEvent
{
    public string profileName;

    public LoadKingdomStartEvent(string _profileName)
    {
        profileName = _profileName;
    }
}
