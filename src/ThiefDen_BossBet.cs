/// <summary>
/// A slot costing 5 whose name and tooltip come from the text manager. On pickup it registers a new
/// BossBetHandler with the event manager.
/// </summary>
public class ThiefDen_BossBet : OccupiedSlot
{
	public ThiefDen_BossBet():base()
	{
		listText = TextManager.getTextManager().GetText("ThiefDen_PrepName_BossBet");
		toolTip = TextManager.getTextManager().GetText("ThiefDen_PrepDesc_BossBet");
		cost = 5;
	}

	public override int GetSpriteNumber ()
	{
		return 46087;
	}
	
	public override void PickupGeneration(DungeonBuilderBase _builder)
	{
		EventManager.AddHandler(new BossBetHandler());		
	}
}
