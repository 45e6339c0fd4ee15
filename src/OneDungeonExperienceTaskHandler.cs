/// <summary>
/// Sums positive ExperienceEvent amounts from zero and copies that total into the task's CurrentNum
/// whenever it is larger, so this handler never lowers progress.
/// </summary>
public class OneDungeonExperienceTaskHandler : TaskHandlerBase
{
	private int exp;

	public OneDungeonExperienceTaskHandler(TaskBase _parentTask)
		: base(_parentTask)
	{
		typeList.Add(typeof(ExperienceEvent));
		exp = 0;
	}

	public virtual void ProcessGameEvent(ExperienceEvent _event)
	{
		if (_event.experience > 0)
		{
			exp += _event.experience;
			if (exp > parentTask.CurrentNum)
			{
				parentTask.CurrentNum = exp;
			}
		}
	}
}
