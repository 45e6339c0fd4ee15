/// <summary>
/// A usable scroll that trades 80 gold for a MidasPlateItem. When used, it does nothing if the
/// player has less gold than that. Otherwise it queues three events in order: spend the gold,
/// remove itself, and add the plate. The inventory hooks only pass through to the base class.
/// </summary>
public class RogueScrollItem : InventoryItem
{
	public RogueScrollItem() : base(1, -1, TextManager.getTextManager().GetText("InvItemName_RogueScroll"), "textures/Bang", InventoryItemType.Physical)
	{
		showCodex = false;
		description = TextManager.getTextManager().GetText("InvItemDescription_RogueScroll");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_RogueScroll");
		hueShift = 0.5f;
		SetAllSpriteNumbers(25606);
		usable = true;
		useType = InventoryItemUseInfo.Player;
	}
	
	public override void UseItem()
	{
		// Exactly 80 gold is enough. With less, the scroll is kept and no event is queued.
		if (GameManager.player.Gold < 80)
		{
			return;
		}
		// The checks and changes are queued as events, so the gold and the item change when those
		// events are processed.
		EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 80));
		EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		EventManager.AddEvent(new InventoryAddItemEvent(owner, new MidasPlateItem()));
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
