/// <summary>
/// Promotional pendant: 1 more maximum mana while held.
/// </summary>
public class PromoPendantItem : InventoryItem
{
	public PromoPendantItem() : base(5, 20, TextManager.getTextManager().GetText("InvItemName_PromoPendant"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_PromoPendant");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_PromoPendant");
		this.hueShift = 0.5f;
		this.SetAllSpriteNumbers(9217);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// Only the maximum rises; current mana stays the same until it is refilled.
		_player.ManaMax += 1;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.ManaMax -= 1;
		// Mana is clamped so it never exceeds the lowered maximum. For example, 8 of 8 becomes 7
		// of 7, while 5 of 8 becomes 5 of 7.
		if (_player.Mana > _player.ManaMax)
		{
			_player.Mana = _player.ManaMax;
		}
		base.RemovedFromInventory(_player);
	}
}
