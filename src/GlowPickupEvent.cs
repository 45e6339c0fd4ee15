/// <summary>
/// Carries the pickup item that GlowPickupHandler removes from the current grid and kills.
/// </summary>
public class GlowPickupEvent : GameEvent
{
	public PickupBase item;
	
	public GlowPickupEvent(PickupBase _item)
	{
		item = _item;
	}
}
