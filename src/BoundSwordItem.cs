/// <summary>
/// Physical item that adds 15 to bonus damage percentage while held; removal subtracts the same 15.
/// </summary>
public class BoundSwordItem : InventoryItem
{
	public BoundSwordItem() : base(14, -1, TextManager.getTextManager().GetText("InvItemName_BoundSword"), "textures/Bang", InventoryItemType.Physical)
	{
        // Lockerable is added to the Physical type flag rather than replacing it.
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_BoundSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BoundSword");
        SetAllSpriteNumbers(9218);
	}
    public override void AddedToInventory(PlayerObject _player)
    {
        _player.BonusDamagePercentage += 15;
        base.AddedToInventory(_player);
    }
    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Must mirror AddedToInventory exactly, or repeated add and remove cycles leave the bonus
        // changed.
        _player.BonusDamagePercentage -= 15;
        base.RemovedFromInventory(_player);
    }
}
