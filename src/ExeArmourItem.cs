
/// <summary>
/// An item that increases physical resistance.
/// </summary>
public class ExeArmourItem : InventoryItem
{
	
	/// <summary>
	/// Public constructor.
	/// </summary>
	public ExeArmourItem()
		: base(1, 1, TextManager.getTextManager().GetText("InvItemName_ExeArmour"),
		       "textures/Bang", InventoryItemType.Physical)
	{
        description = TextManager.getTextManager().GetText("InvItemDescription_ExeArmour");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ExeArmour");
        SetAllSpriteNumbers((19 << 10) + 9);
	}
	
	/// <summary>
	/// Calls the base item method and also applies the item's effects.
	/// </summary>
	/// <param name="_player">The player that received the item. Can NOT be null.</param>
	public override void AddedToInventory(PlayerObject _player)
	{
        // Removal builds a fresh effect with the same values; RemoveEffectInstance must match by
        // value for the 20 resist to be taken off.
        PhysicalResistEffect effect = new PhysicalResistEffect(_player.Effects, 20f, GameManager.player.MaxResistance);
		_player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), effect);
		// The effect is applied before the base call, so it is in place when the base reacts to
		// the addition.
		base.AddedToInventory(_player);
	}
	
	/// <summary>
	/// Calls the base item method and also removes the item's applied effects.
	/// </summary>
	/// <param name="_player">The player that lost the item. Can NOT be null.</param>
	public override void RemovedFromInventory(PlayerObject _player)
	{
        PhysicalResistEffect effect = new PhysicalResistEffect(_player.Effects, 20f, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), effect);
        base.RemovedFromInventory(_player);
	}
}
