/// <summary>
/// Halfling dialogue event holding the speaking actor and a HalflingQuestState. The one-argument
/// constructor starts at start, and the two-argument form sets a later state.
/// </summary>
public class FindHalflingsEvent : GameEvent
{
    public EnemyBase actor;
    public HalflingQuestState state;

    public FindHalflingsEvent( EnemyBase _actor )
    {
        actor = _actor;
        state = HalflingQuestState.start;
        storeEvent = false;
    }

    public FindHalflingsEvent( EnemyBase _actor, HalflingQuestState _state )
    {
        actor = _actor;
        state = _state;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the halflings ";
    }
}
