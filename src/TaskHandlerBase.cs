/// <summary>
/// Game event handler that keeps a reference to the task it serves.
/// </summary>
public class TaskHandlerBase : GameEventHandler
{
	protected TaskBase parentTask;
	
	public TaskHandlerBase(TaskBase _parentTask) : base(20)
	{
		parentTask = _parentTask;
	}
}
