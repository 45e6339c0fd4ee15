/// <summary>
/// Raised when arena travel is accepted; it carries the gatekeeper actor and is not stored.
/// </summary>
public class NagaCityTravelEvent : GameEvent
{
    public EnemyBase actor;

    public NagaCityTravelEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "travelled to naga arena ";
    }
}
