/// <summary>
/// Counts mana burns for its task, but skips each one while EventManager returns a
/// PlayerManaBurnedRegenHandler.
/// </summary>
public class GetManaBurnTaskHandler:TaskHandlerBase 
{

    public GetManaBurnTaskHandler(TaskBase _parentTask): base(_parentTask)
	{

       

        typeList.Add(typeof(PlayerManaBurnedEvent));
        

	}

    public virtual void ProcessGameEvent(PlayerManaBurnedEvent _event)
    {
        // A burn counts only when no PlayerManaBurnedRegenHandler is found.
        if(EventManager.GetHandlerByType(typeof(PlayerManaBurnedRegenHandler)) == null)
        {
            parentTask.CurrentNum++;
        }
    }





}
