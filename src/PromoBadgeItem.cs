/// <summary>
/// Promotional badge: 5% bonus damage while held.
/// </summary>
public class PromoBadgeItem : InventoryItem
{
	public PromoBadgeItem() : base(5, 20, TextManager.getTextManager().GetText("InvItemName_PromoBadge"), "textures/Bang", InventoryItemType.Physical)
	{
		// The |= keeps the flags already set and adds Lockerable.
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_PromoBadge");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PromoBadge");
		this.hueShift = 0.5f;
		this.SetAllSpriteNumbers(9224);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// Adds percentage points to the player's total. With the shotgun's 10 also held, the total
		// is 15.
		_player.BonusDamagePercentage += 5;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		// Subtracts the same 5, so any run of pickups and drops leaves the bonus unchanged.
		_player.BonusDamagePercentage -= 5;
		base.RemovedFromInventory(_player);
	}
}
