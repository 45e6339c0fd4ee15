/// <summary>
/// Promotional sword: 2 more base damage while held.
/// </summary>
public class PromoSwordItem : InventoryItem
{
	/// <summary>
	/// Lockerable is OR-ed onto the Physical type given to the base constructor, so the item
	/// carries both flags.
	/// </summary>
	public PromoSwordItem() : base(5, 20, TextManager.getTextManager().GetText("InvItemName_PromoSword"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_PromoSword");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PromoSword");
		this.hueShift = 0.5f;
		this.SetAllSpriteNumbers(9218);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// Adds 2 to base damage when the sword is gained; RemovedFromInventory takes the same 2
		// back, so the bonus lasts only while it is held.
		_player.BaseDamage += 2;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.BaseDamage -= 2;
		base.RemovedFromInventory(_player);
	}
}
