/// <summary>
/// Unstored game event raised by the monster shop's Yes button.
/// </summary>
public class MonsterShopBuyEvent : GameEvent
{
	public MonsterShopBuyEvent()
	{
		this.storeEvent = false;
	}
}
