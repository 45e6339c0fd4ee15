/// <summary>
/// GameEvent carrying the given ChestInteraction, with storeEvent set false.
/// </summary>
public class UIAddChestPanel:GameEvent 
{
	public ChestInteraction chest;
	
	public UIAddChestPanel (ChestInteraction _chest) 
	{
		chest = _chest;
		storeEvent = false;
	}
}
