public class ThiefDen_Insurance_OLD : OccupiedSlot
{
	/*********
	 * Constructor
	 *********/
	public ThiefDen_Insurance_OLD():base()
	{
		listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_Insurance");
		toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_Insurance");
		cost = 10;
	}
	
	/**
	 * gets the cat sprite number
	 * @return int - cat sprite number
	 */
	public override int GetSpriteNumber ()
	{
		return 1033;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		EventManager.AddEvent(new ConfirmInsuranceEvent());
	}
}
