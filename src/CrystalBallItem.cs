/// <summary>
/// Inventory item that stores mana charges and turns them into mana for a rising gold price. Adding
/// it to an inventory creates and registers a CrystalBallHandler, which fills manaCharges from mana
/// spending; removal unregisters that same handler. Using it queues a CrystalBallUseEvent for the
/// handler to resolve. SetExplanation rebuilds the texts whenever the charges or the price change.
/// </summary>
public class CrystalBallItem : InventoryItem
{
	CrystalBallHandler handler;

	public int manaCharges = 0;

	public int goldCost = 4;

	public CrystalBallItem()
		: base(15, 1, TextManager.getTextManager().GetText("InvItemName_CrystalBall"), "textures/Bang", InventoryItemType.Magical)
    {
		itemType |= InventoryItemType.Lockerable;

		manaCharges = 10;
        description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_CrystalBall"), goldCost);
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_CrystalBall"), manaCharges, goldCost);
        SetAllSpriteNumbers(25600);
        usable = true;
		useType |= InventoryItemUseInfo.WhileMoving;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		handler = new CrystalBallHandler(this);
		EventManager.AddHandler(handler);

		// An item taken from the locker starts with no charges, and any other addition restores
		// 10. goldCost is not reset here, so a raised price carries over.
		manaCharges = 0;
		if(!FromLocker)
        {
			manaCharges = 10;
		}
		SetExplanation();

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		EventManager.RemoveHandler(handler);

		base.RemovedFromInventory(_player);
	}

	public override void UseItem()
	{
		EventManager.AddEvent(new CrystalBallUseEvent(owner, this));

		base.UseItem();
	}

	public override void MouseOverItem()
	{
		base.MouseOverItem();

		EventManager.AddSimulatedEvent(new CrystalBallUseEvent(owner, this));
	}

	public void SetExplanation()
	{
		string translocationExtra = TextManager.getTextManager().GetText("InvItemDescription_TranslocationSealExtra");

		bool wasTranslocation = false;
		// The translocation suffix is detected before the description is rebuilt and re-appended
		// afterward, so rebuilding does not drop it.
		if(description.Contains(translocationExtra))
        {
			wasTranslocation = true;
        }

        description = string.Format(TextManager.getTextManager().GetText("InvItemDescription_CrystalBall"), goldCost);
        explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_CrystalBall"), manaCharges, goldCost);

		if(wasTranslocation)
        {
			description = description + " " + translocationExtra;
        }
	}
}
