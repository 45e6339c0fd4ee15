/// <summary>
/// Goblin dialogue event holding the speaking actor and a GoblinQuestState. The one-argument form
/// starts the dialogue, and the handler's button argument arrays match the two-argument form.
/// </summary>
public class FindGoblinsEvent : GameEvent
{
    public EnemyBase actor;
    public GoblinQuestState state;

    public FindGoblinsEvent( EnemyBase _actor )
    {
        actor = _actor;
        state = GoblinQuestState.start;
        storeEvent = false;
    }

    public FindGoblinsEvent( EnemyBase _actor, GoblinQuestState _state )
    {
        actor = _actor;
        state = _state;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the goblins ";
    }
}
