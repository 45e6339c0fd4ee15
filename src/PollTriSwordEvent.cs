/// <summary>
/// Empty event type with no fields or setup of its own.
/// </summary>
public class PollTriSwordEvent : GameEvent 
{
    public PollTriSwordEvent()
        : base()
    {
        
    }
}
