/// <summary>
/// GameEvent carrying a DungeonStairsInteraction, with storeEvent set false.
/// </summary>
public class UIAddDungeonStairsPanel:GameEvent 
{
	public DungeonStairsInteraction stairs;
	
	public UIAddDungeonStairsPanel (DungeonStairsInteraction _stairs) 
	{
		stairs = _stairs;
		storeEvent = false;
	}
}
