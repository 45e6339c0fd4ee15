/// <summary>
/// Promotional heart: 1 bonus health while held.
/// </summary>
public class PromoHeartItem : InventoryItem
{
	public PromoHeartItem() : base(5, 20, TextManager.getTextManager().GetText("InvItemName_PromoHeart"), "textures/Bang", InventoryItemType.Physical)
	{
		// The |= keeps the existing flags and adds Lockerable.
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_PromoHeart");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PromoHeart");
		this.hueShift = 0.5f;
		this.SetAllSpriteNumbers(9220);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// Raises HealthBonus, not HealthMax as the shotgun does.
		_player.HealthBonus += 1;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Takes back exactly the 1 added, so the add and remove methods must stay paired.
		_player.HealthBonus -= 1;
		base.RemovedFromInventory(_player);
	}
}
