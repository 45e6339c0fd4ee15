/// <summary>
/// A physical item that adds two DamageReductionEffect entries to the player when gained and
/// removes two when lost. The add count and remove count must stay equal, or a stack of the effect
/// would be left behind or taken away across repeated pickups.
/// </summary>
public class ShieldItem : InventoryItem
{
	public ShieldItem() : base(15, 35, TextManager.getTextManager().GetText("InvItemName_Shield"), "textures/Bang", InventoryItemType.Physical)
	{
		this.description = TextManager.getTextManager().GetText("InvItemDescription_Shield");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_Shield");
		this.SetAllSpriteNumbers(9221);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.Effects.AddEffect(typeof(DamageReductionEffect));
		_player.Effects.AddEffect(typeof(DamageReductionEffect));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.Effects.RemoveEffect(typeof(DamageReductionEffect));
		_player.Effects.RemoveEffect(typeof(DamageReductionEffect));
		base.RemovedFromInventory(_player);
	}
}
