/// <summary>
/// Counts poisonings for its task, but skips each one while EventManager returns a
/// PlayerPoisonedRegenHandler.
/// </summary>
public class GetPoisonTaskHandler:TaskHandlerBase 
{

    public GetPoisonTaskHandler(TaskBase _parentTask): base(_parentTask)
	{

       

        typeList.Add(typeof(PlayerPoisonedEvent));
        

	}

    public virtual void ProcessGameEvent(PlayerPoisonedEvent _event)
    {
        // A poisoning counts only when no PlayerPoisonedRegenHandler is found.
        if(EventManager.GetHandlerByType(typeof(PlayerPoisonedRegenHandler)) == null)
        {
            parentTask.CurrentNum++;
        }
        
    }




}
