/// <summary>
/// GameEvent carrying a DungeonExitInteraction, with storeEvent set false.
/// </summary>
public class UIAddDungeonExitPanel:GameEvent 
{
	public DungeonExitInteraction exit;
	
	public UIAddDungeonExitPanel (DungeonExitInteraction _exit) 
	{
		exit = _exit;
		storeEvent = false;
	}
}
