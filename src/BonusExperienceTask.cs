/// <summary>
/// Task whose progress counts bonus experience through its own event handler, and which pays gold
/// equal to half its target.
/// </summary>
public class BonusExperienceTask : TaskBase
{
	public BonusExperienceTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
	{
	}
	public override void AddHandler()
	{
		// Progress only advances while this handler is registered; the handler holds this task as
		// its parent.
		EventManager.AddHandler(new BonusExperienceTaskHandler(this));
	}
	public override int CalcGoldReward()
	{
		// Integer division: a target of 25 pays 12 gold, and a target of 1 pays 0.
		return targetNum / 2;
	}
    public override string GetTaskString(bool _verbose)
    {
        string result;
        // Verbose text fills in the current and target counts; the short text takes no arguments.
        if (_verbose)
        {
            result = string.Format(TextManager.getTextManager().GetText("Task_BonusExperience_Verbose"), currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            result = string.Format(TextManager.getTextManager().GetText("Task_BonusExperience_Short"));
        }
        return result;
    }
}
