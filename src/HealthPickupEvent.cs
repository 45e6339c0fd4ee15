/// <summary>
/// Carries the health pickup that was picked up.
/// </summary>
public class HealthPickupEvent : GameEvent
{
    public HealthPickup item;

    public HealthPickupEvent(HealthPickup _item) : base()
    {
        item = _item;
    }
}
