/// <summary>
/// On each enemy death, raises a gold drop's value by half of itself, rounded down.
/// </summary>
public class BossBetHandler : GameEventHandler
{
	public BossBetHandler() : base(1)
	{
		typeList.Add(typeof(EnemyDeathEvent));
	}
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.DropItem != null && (_event.enemy.DropItem.ItemType & InventoryItemType.Gold) > InventoryItemType.None)
		{
			// Integer division means 25 becomes 37, while a value of 1 stays 1.
			_event.enemy.DropItem.Value += _event.enemy.DropItem.Value / 2;
		}
	}
}
