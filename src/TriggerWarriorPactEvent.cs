/// <summary>
/// Event without fields; its type is all that handlers receive.
/// </summary>
public class TriggerWarriorPactEvent : GameEvent
{
}
