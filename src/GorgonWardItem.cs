/// <summary>
/// One-handed item also flagged Lockerable, with a localized name, description, explanation and hue
/// shift; while held it gives the player ImmuneDeathGazeEffect_player, added on entering the
/// inventory and removed on leaving it, each before the base call.
/// </summary>
public class GorgonWardItem : InventoryItem
{
	public GorgonWardItem():
        base(18, 50, TextManager.getTextManager().GetText("InvItemName_GorgonWard"), "textures/Bang", InventoryItemType.OneHand)
	{
        itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_GorgonWard");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_GorgonWard");
		SetAllSpriteNumbers (19457);
        hueShift = 0.75f;
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(ImmuneDeathGazeEffect_player));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.Effects.RemoveEffect(typeof(ImmuneDeathGazeEffect_player));
        base.RemovedFromInventory(_player);
    }
}
