/// <summary>
/// Heavy shield that stacks three damage reduction effects while held.
/// </summary>
public class TowerShieldItem : InventoryItem
{
	public TowerShieldItem() : base(18, 40, TextManager.getTextManager().GetText("InvItemName_TowerShield"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_TowerShield");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_TowerShield");
		this.SetAllSpriteNumbers(9221);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		// Added three times to stack; removal must take off the same three.
		_player.Effects.AddEffect(typeof(DamageReductionEffect));
		_player.Effects.AddEffect(typeof(DamageReductionEffect));
		_player.Effects.AddEffect(typeof(DamageReductionEffect));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(DamageReductionEffect));
		_player.Effects.RemoveEffect(typeof(DamageReductionEffect));
		_player.Effects.RemoveEffect(typeof(DamageReductionEffect));
		base.RemovedFromInventory(_player);
	}
}
