/// <summary>
/// Pendant that raises maximum health by 5 while it is carried.
/// </summary>
public class HealthPendantItem : InventoryItem
{
	/// <summary>
	/// Raises the holder's maximum health by 5 while the pendant is in an inventory and takes it
	/// back on removal; it is a physical item that also carries the Lockerable flag.
	/// </summary>
	public HealthPendantItem()
		: base(13, 35, TextManager.getTextManager().GetText("InvItemName_HealthPendant"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_HealthPendant");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_HealthPendant");
		SetAllSpriteNumbers(9216);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// Only the maximum grows; current health is left as it is.
		_player.HealthMax = _player.HealthMax + 5;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.HealthMax = _player.HealthMax - 5;
		// At 23 of 23 health, removal gives a maximum of 18 and health drops to 18.
		if (_player.Health > _player.HealthMax)
		{
			_player.Health = _player.HealthMax;
		}
		base.RemovedFromInventory(_player);
	}
}
