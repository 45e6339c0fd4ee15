/// <summary>
/// Adds each ExperienceEvent's bonusExperience to the parent task's CurrentNum.
/// </summary>
public class BonusExperienceTaskHandler : TaskHandlerBase
{
	public BonusExperienceTaskHandler(TaskBase _parentTask) : base(_parentTask)
	{
		typeList.Add(typeof(ExperienceEvent));
	}
	public virtual void ProcessGameEvent(ExperienceEvent _event)
	{
        // Zero or negative bonuses are skipped, so progress never falls.
        if (_event.bonusExperience > 0)
        {
            parentTask.CurrentNum += _event.bonusExperience;
        }
	}
}
