/// <summary>
/// Inventory item that adds 2 to the player's HealthBonus while held. The bonus is applied before
/// the base add handler and removed before the base remove handler, so the two paths mirror each
/// other.
/// </summary>
public class TrollHeartItem : InventoryItem
{
	public TrollHeartItem() : base(16, 55, TextManager.getTextManager().GetText("InvItemName_TrollHeart"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_TrollHeart");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_TrollHeart");
		this.SetAllSpriteNumbers(9220);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.HealthBonus += 2;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.HealthBonus -= 2;
		base.RemovedFromInventory(_player);
	}
}
