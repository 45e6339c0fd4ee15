/// <summary>
/// A marker event with no data; DeathProtectTaskHandler counts each one.
/// </summary>
public class DeathProtectionRemoveEvent : GameEvent
{
    // marker event
    public DeathProtectionRemoveEvent()
    {
    }
}
