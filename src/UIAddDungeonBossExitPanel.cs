/// <summary>
/// GameEvent carrying a DungeonBossExitInteraction, with storeEvent set false.
/// </summary>
public class UIAddDungeonBossExitPanel:GameEvent 
{
	public DungeonBossExitInteraction exit;
	
	public UIAddDungeonBossExitPanel (DungeonBossExitInteraction _exit) 
	{
		exit = _exit;
		storeEvent = false;
	}
}
