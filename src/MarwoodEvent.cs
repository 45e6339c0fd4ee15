/// <summary>
/// Event naming an enemy as actor; it is not stored, and its text adds an encounter note.
/// </summary>
public class MarwoodEvent : GameEvent
{
    public EnemyBase actor;
    public MarwoodEvent(EnemyBase _actor) : base()
    {
        actor = _actor;
        storeEvent = false;
    }

    public override string ToString()
    {
        return base.ToString() + "encountered Marwood ";
    }
}
