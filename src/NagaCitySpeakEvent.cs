/// <summary>
/// Event raised to talk with the arena gatekeeper; it carries that actor and is marked not to be
/// stored.
/// </summary>
public class NagaCitySpeakEvent : GameEvent
{
    public EnemyBase actor;

    public NagaCitySpeakEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "spoke to naga arena gatekeeper ";
    }
}
