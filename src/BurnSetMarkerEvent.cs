/// <summary>
/// Game event carrying one enemy for a burn marker, with storeEvent cleared.
/// </summary>
public class BurnSetMarkerEvent : GameEvent
{
    public EnemyBase enemy;

    public BurnSetMarkerEvent(EnemyBase _enemy)
    {
        enemy = _enemy;

        storeEvent = false;
    }
}
