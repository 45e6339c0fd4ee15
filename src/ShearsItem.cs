/// <summary>
/// Shears are a usable, lockerable token item that raises the holder's maximum health by 5 while
/// held; removing the item takes the same 5 away. Using the shears takes the current ClickHandler
/// out of the event manager and installs a ShearsClickHandler that keeps the old handler so it can
/// be restored later.
/// </summary>
public class ShearsItem : InventoryItem
{
	public ShearsItem() : base(28, 70, TextManager.getTextManager().GetText("InvItemName_Shears"), "textures/Bang", InventoryItemType.Token)
	{	
		this.showCodex = false;
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_Shears");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_Shears");
		this.SetAllSpriteNumbers(25612);
		this.usable = true;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		_player.HealthMax += 5;
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		_player.HealthMax -= 5;
		base.RemovedFromInventory(_player);
	}

	public override void UseItem()
	{
		GameEventHandler handlerByType = EventManager.GetHandlerByType(typeof(ClickHandler));
		EventManager.RemoveHandler(handlerByType);
		EventManager.AddHandler(new ShearsClickHandler(handlerByType, this));
		base.UseItem();
	}
}
