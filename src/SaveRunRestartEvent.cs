/// <summary>
/// Event carrying a profile name and a gold loss amount, both set by its constructor.
/// </summary>
public class SaveRunRestartEvent : GameEvent
{
    public string profileName;
    public int goldLoss;

    public SaveRunRestartEvent(string _profileName, int _goldLoss)
    {
        profileName = _profileName;
        goldLoss = _goldLoss;
    }

}
