/// <summary>
/// An event with no data, created with storeEvent turned off.
/// </summary>
public class LockerNotifyAchievementEvent : GameEvent
{
    public LockerNotifyAchievementEvent()
    {
        storeEvent = false;
    }
}
