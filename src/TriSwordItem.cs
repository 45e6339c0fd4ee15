/// <summary>
/// Inventory item that adds a flat 2 to the player's BaseDamage while held and registers a
/// TriSwordHandler for the potion-charged extra. Removal posts RemoveTriSwordEvent so the handler
/// returns its remaining bonus, then takes the flat 2 back.
/// </summary>
public class TriSwordItem : InventoryItem
{
	public TriSwordItem() : base(12, 35, TextManager.getTextManager().GetText("InvItemName_TriSword"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_TriSword");
		// Starts at 2, the flat bonus before any charge.
		this.explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_TriSword"), 2);
		this.SetAllSpriteNumbers(25613);
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		EventManager.AddHandler(new TriSwordHandler(this));
		base.AddedToInventory(_player);
		_player.BaseDamage += 2;
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.AddEvent(new RemoveTriSwordEvent());
		base.RemovedFromInventory(_player);
		_player.BaseDamage -= 2;
	}

	public void SetExplanation(string _explanation)
	{
		this.explanation = _explanation;
	}
}
