/// <summary>
/// An event that carries a profile name and is created with storeEvent turned off.
/// </summary>
public class LoadDungeonRunsEvent : GameEvent
{
    public string profileName;

    public LoadDungeonRunsEvent(string _profileName)
    {
        profileName = _profileName;
        storeEvent = false;
    }
}
