/// <summary>
/// Event that carries one AcidBloodPickup and keeps the default event settings.
/// </summary>
public class AcidBloodPickupEvent : GameEvent
{
    public AcidBloodPickup item;

    public AcidBloodPickupEvent(AcidBloodPickup _item)
    {
        item = _item;
    }
}
