/// <summary>
/// A lockerable relic item that makes kills give piety. Adding it to the inventory registers a new
/// sigil handler, and removing it posts an event that makes that handler unregister itself.
/// </summary>
public class StoneSigilItem : InventoryItem
{
	public StoneSigilItem() : base(18, 30, TextManager.getTextManager().GetText("InvItemName_StoneSigil"), "textures/Bang", InventoryItemType.RelicLoot) 
	{
		this.itemType |=  InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_StoneSigil");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_StoneSigil");
		this.SetAllSpriteNumbers(0x4C01);
		this.hueShift = .5f;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		EventManager.AddHandler(new StoneSigilHandler(this));

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.AddEvent(new RemoveStoneSigilEvent());

		base.RemovedFromInventory(_player);
	}
}
