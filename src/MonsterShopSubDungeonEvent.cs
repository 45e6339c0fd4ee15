/// <summary>
/// Unstored event carrying the quest trigger that opened the monster shop.
/// </summary>
public class MonsterShopSubDungeonEvent : GameEvent
{
	public QuestTrigger item;
	public MonsterShopSubDungeonEvent(QuestTrigger _item)
	{
		this.item = _item;
		this.storeEvent = false;
	}
}
