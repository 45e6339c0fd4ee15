/// <summary>
/// Preparation slot with a label, tooltip, cost of 10 and sprite. After placement it registers a
/// ChargeHealthPickupHandler.
/// </summary>
public class PickupSwap_HealthForAttack_alt : OccupiedSlot
{
	public PickupSwap_HealthForAttack_alt()
	{
		listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_HealthCharge");
		toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_HealthCharge");
		cost = 10;
	}

	public override int GetSpriteNumber()
	{
		return 3081;
	}

	public override void PostPlacementEffect(DungeonBuilderBase _builder)
	{
		EventManager.AddHandler(new ChargeHealthPickupHandler());
	}
}
