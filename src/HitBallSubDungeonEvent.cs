/// <summary>
/// An unstored event that carries the enemy raising it as actor.
/// </summary>
public class HitBallSubDungeonEvent : GameEvent
{
    public EnemyBase actor;

    public HitBallSubDungeonEvent(EnemyBase _actor)
    {
        actor = _actor;
        storeEvent = false;
    }
}
