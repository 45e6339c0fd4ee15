/// <summary>
/// Adds one to its task's count for each PlayerCursedEvent it receives, with no further check.
/// </summary>
public class GetCurseTaskHandler:TaskHandlerBase 
{

    public GetCurseTaskHandler(TaskBase _parentTask): base(_parentTask)
	{

       

        typeList.Add(typeof(PlayerCursedEvent));
        

	}

    public virtual void ProcessGameEvent(PlayerCursedEvent _event)
    {
            parentTask.CurrentNum++;
    }





}
