/// <summary>
/// An event that carries a profile name together with a SaveData object for it.
/// </summary>
public class LoadAlternateSaveEvent : GameEvent
{
    public string profileName;
    public SaveData saveData;

    public LoadAlternateSaveEvent(string _profileName, SaveData _saveData)
    {
        profileName = _profileName;
        saveData = _saveData;
    }
}
