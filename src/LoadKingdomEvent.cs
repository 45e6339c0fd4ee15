/// <summary>
/// An event that carries a profile name and its kingdom save data as a string.
/// </summary>
public class LoadKingdomEvent : GameEvent
{
    public string profileName;
    public string saveData;

    public LoadKingdomEvent(string _profileName, string _saveData)
    {
        profileName = _profileName;
        saveData = _saveData;
    }
}
