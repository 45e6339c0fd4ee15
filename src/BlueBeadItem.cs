/// <summary>
/// Magical item that registers a BlueBeadHandler with EventManager while it is in the inventory, so
/// enemy kills can grant mana.
/// </summary>
public class BlueBeadItem : InventoryItem
{
	public BlueBeadItem() : base(5, 10, TextManager.getTextManager().GetText("InvItemName_BlueBead"), "textures/Bang", InventoryItemType.Magical)
	{
        // Lockerable is added to the Magical flag rather than replacing it.
        itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_BlueBead");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BlueBead");
		SetAllSpriteNumbers(19463);
	}
    public override void AddedToInventory(PlayerObject _player)
    {
        EventManager.AddHandler(new BlueBeadHandler());
        base.AddedToInventory(_player);
    }
    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Looks the handler up by type instead of keeping the instance created on add, and removes
        // whichever BlueBeadHandler the manager returns for that type.
        EventManager.RemoveHandler(EventManager.GetHandlerByType(typeof(BlueBeadHandler)));
        base.RemovedFromInventory(_player);
    }
}
