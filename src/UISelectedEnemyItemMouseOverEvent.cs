/// <summary>
/// Carries a player, an enemy and an item. Note that the constructor takes them as player, enemy,
/// item, not in field order.
/// </summary>
public class UISelectedEnemyItemMouseOverEvent:GameEvent 
{
	public PlayerObject player;
	public InventoryItem item;
	public EnemyBase enemy;
	
	public UISelectedEnemyItemMouseOverEvent (PlayerObject _player,EnemyBase _enemy,InventoryItem _item) 
	{
		player = _player;
		item = _item;
		enemy = _enemy;
		storeEvent = false;
	}	
}
