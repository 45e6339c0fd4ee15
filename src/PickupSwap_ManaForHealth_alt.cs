/// <summary>
/// Preparation slot with a label, tooltip, cost of 10 and sprite. After placement it registers a
/// ChargeManaPickupHandler.
/// </summary>
public class PickupSwap_ManaForHealth_alt : OccupiedSlot
{
	public PickupSwap_ManaForHealth_alt()
	{
		listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_ManaCharge");
		toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_ManaCharge");
		cost = 10;
	}

	public override int GetSpriteNumber()
	{
		return 3079;
	}

	public override void PostPlacementEffect(DungeonBuilderBase _builder)
	{
		EventManager.AddHandler(new ChargeManaPickupHandler());
	}
}
