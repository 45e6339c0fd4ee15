/// <summary>
/// Adds one to its task's count for each PlayerWeakenEvent it receives, with no further check.
/// </summary>
public class GetWeakenTaskHandler:TaskHandlerBase 
{

    public GetWeakenTaskHandler(TaskBase _parentTask): base(_parentTask)
	{

       

        typeList.Add(typeof(PlayerWeakenEvent));
        

	}

    public virtual void ProcessGameEvent(PlayerWeakenEvent _event)
    {
            parentTask.CurrentNum++;
    }





}
