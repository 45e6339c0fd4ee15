/// <summary>
/// Data-free event; handlers subscribed to it react to its type alone.
/// </summary>
public class ConfirmInsuranceEvent : GameEvent
{
    public ConfirmInsuranceEvent()
    {
    }
}
