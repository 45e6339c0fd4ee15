/// <summary>
/// Adds one to its task's count for each PlayerCorrosionEvent it receives, with no further check.
/// </summary>
public class GetCorrosionTaskHandler:TaskHandlerBase 
{

    public GetCorrosionTaskHandler(TaskBase _parentTask): base(_parentTask)
	{

       

        typeList.Add(typeof(PlayerCorrosionEvent));
        

	}

    public virtual void ProcessGameEvent(PlayerCorrosionEvent _event)
    {
            parentTask.CurrentNum++;
    }





}
