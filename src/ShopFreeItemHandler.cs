/// <summary>
/// Gives away a preset item through the next affordable shop or potion-shop pickup. When the
/// player's gold covers the shop item's value, it spawns its own item on the shop's cell, moves the
/// player there and unregisters itself, so it acts once. This handler neither spends gold nor
/// changes the shop.
/// </summary>
public class ShopFreeItemHandler : GameEventHandler
{
	private InventoryItem item;

	public ShopFreeItemHandler(InventoryItem _item)
	{
		this.item = _item;
		this.priority = 4;
		this.typeList.Add(typeof(ShopPickupEvent));
		this.typeList.Add(typeof(PotionShopPickupEvent));
	}

	public virtual void ProcessGameEvent(ShopPickupEvent _event)
	{
		PlayerObject player = GameManager.player;
		bool flag = player.Gold >= _event.shop.item.Value;
		if (flag)
		{
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.shop.gridX, _event.shop.gridY), this.item));
			EventManager.AddEvent(new MoveEvent(_event.shop.gridX, _event.shop.gridY));
			EventManager.RemoveHandler(this);
		}
	}

	public virtual void ProcessGameEvent(PotionShopPickupEvent _event)
	{
		PlayerObject player = GameManager.player;
		bool flag = player.Gold >= _event.shop.currentItem.Value;
		if (flag)
		{
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.shop.gridX, _event.shop.gridY), this.item));
			EventManager.AddEvent(new MoveEvent(_event.shop.gridX, _event.shop.gridY));
			EventManager.RemoveHandler(this);
		}
	}
}
