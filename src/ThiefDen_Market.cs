/// <summary>
/// Den prep slot costing 15 with sprite 3072. When pickups are generated, it registers a new
/// BlackMarketHandler with the EventManager, and ignores the builder passed in.
/// </summary>
public class ThiefDen_Market : OccupiedSlot
{
	public ThiefDen_Market()
	{
		this.listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_Market");
		this.toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_Market");
		this.cost = 15;
	}

	public override int GetSpriteNumber()
	{
		return 3072;
	}

	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		EventManager.AddHandler(new BlackMarketHandler());
	}
}
