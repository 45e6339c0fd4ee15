/// <summary>
/// An inventory item that owns one RockHeartHandler for its whole life. The handler is registered
/// with EventManager when the item is added to an inventory and removed when the item leaves it, so
/// the wall-removal reward works only while the item is held.
/// </summary>
public class RockHeartItem : InventoryItem
{
	private RockHeartHandler myHandler;
	
	public RockHeartItem() : base(14, 60, TextManager.getTextManager().GetText("InvItemName_RockHeart"), "textures/Bang", InventoryItemType.Physical)
	{	
		// The Lockerable flag is ORed in, so the Physical type given to the base constructor is
		// kept.
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_RockHeart");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_RockHeart");
		SetAllSpriteNumbers(19468);
		// The handler is created once per item, so its removal flag carries over if the item is
		// removed and added again.
		myHandler = new RockHeartHandler();
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		EventManager.AddHandler(myHandler);
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.RemoveHandler(myHandler);
		base.RemovedFromInventory(_player);
	}
}
