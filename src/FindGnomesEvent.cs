/// <summary>
/// Gnome dialogue event holding the speaking actor and a GnomeQuestState. The one-argument form
/// starts the dialogue, and the handler's button argument arrays match the two-argument form.
/// </summary>
public class FindGnomesEvent : GameEvent
{
    public EnemyBase actor;
    public GnomeQuestState state;

    public FindGnomesEvent( EnemyBase _actor )
    {
        actor = _actor;
        state = GnomeQuestState.start;
        storeEvent = false;
    }

    public FindGnomesEvent( EnemyBase _actor, GnomeQuestState _state )
    {
        actor = _actor;
        state = _state;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "found the gnomes ";
    }
}
