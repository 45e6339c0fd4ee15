/// <summary>
/// An inventory item that can also be stored in a locker. While it is in the inventory it raises
/// the GlyphCastHandler's fireballDamagePerLevel by one, and it lowers it by one when removed. Both
/// changes happen only if such a handler is registered.
/// </summary>
public class BattleMageItem : InventoryItem
{
	public BattleMageItem()
		: base(25, 20, TextManager.getTextManager().GetText("InvItemName_BattleMage"),
				"textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Lockerable;
		
		description = TextManager.getTextManager().GetText("InvItemDescription_BattleMage");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_BattleMage");
		SetAllSpriteNumbers(19467);
	}
	
	public override void AddedToInventory(PlayerObject _player)
	{
		GlyphCastHandler castHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler)) as GlyphCastHandler;
		if (castHandler != null)
		{
			castHandler.fireballDamagePerLevel++;
		}
		
		base.AddedToInventory(_player);
	}
	
	public override void RemovedFromInventory(PlayerObject _player)
	{		
		GlyphCastHandler castHandler = EventManager.GetHandlerByType(typeof(GlyphCastHandler)) as GlyphCastHandler;
		if (castHandler != null)
		{
			castHandler.fireballDamagePerLevel--;
		}
		
		base.RemovedFromInventory(_player);
	}
}
