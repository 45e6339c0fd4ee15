/// <summary>
/// Triggers a save for all dungeon runs.
/// </summary>
public class SaveAllDungeonRunsEvent : GameEvent
{
    /// <summary>
    /// The profile whose dungeon runs are saved.
    /// </summary>
    public string profileName;

    public SaveAllDungeonRunsEvent(string _profileName)
    {
        this.profileName = _profileName;
    }
}
