/// <summary>
/// Special inventory item that can also be stored in a locker; its name, description and
/// explanation come from the text manager. Adding it gives the player a MagicResistEffect built
/// with 5 and the MaxResistance of GameManager.player. Removing it passes RemoveEffectInstance a
/// newly built effect with the same values, not the instance that was added.
/// </summary>
public class TokolosheCharmItem : InventoryItem
{
	public TokolosheCharmItem()
		:base(1, 10, TextManager.getTextManager().GetText("InvItemName_TokolosheCharm"), "textures/Bang", InventoryItemType.Special)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_TokolosheCharm");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_TokolosheCharm");
        SetAllSpriteNumbers(25603);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        MagicResistEffect effect = new MagicResistEffect(_player.Effects, 5, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), effect);
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        MagicResistEffect effect = new MagicResistEffect(_player.Effects, 5, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), effect);
        base.RemovedFromInventory(_player);
    }
}
