/// <summary>
/// Preparation slot with a label, tooltip, cost of 10 and sprite. After placement it registers a
/// ChargeAttackPickupHandler.
/// </summary>
public class PickupSwap_AttackForMana_alt : OccupiedSlot
{
	public PickupSwap_AttackForMana_alt()
	{
		listText = TextManager.getTextManager().GetText("WizardsTower_PrepName_AttackCharge");
		toolTip = TextManager.getTextManager().GetText("WizardsTower_PrepDesc_AttackCharge");
		cost = 10;
	}

	public override int GetSpriteNumber()
	{
		return 3080;
	}

	public override void PostPlacementEffect(DungeonBuilderBase _builder)
	{
		EventManager.AddHandler(new ChargeAttackPickupHandler());
	}
}
