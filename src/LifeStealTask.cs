/// <summary>
/// A task that counts life stolen toward a target. It registers its own handler for stolen-amount
/// events and formats its progress text.
/// </summary>
public class LifeStealTask : TaskBase
{
    public LifeStealTask(int _targetNum, int _currentNum, TypeWrapper _targetType)
        : base(_targetNum, _currentNum, _targetType)
    {
    }

    public override void AddHandler()
    {
        EventManager.AddHandler(new LifeStealTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // This uses integer division: a target of 100 pays 5 gold, and any target below 20 pays 0.
        return targetNum / 20;
    }

    public override string GetTaskString(bool _verbose)
    {
        string str;
        // Only the verbose text fills in the current and target numbers; the short text takes no
        // arguments.
        if (_verbose)
            str = string.Format(TextManager.getTextManager().GetText("Task_LifeSteal_Verbose"), currentNum.ToString(), TargetNum.ToString());
        else
            str = string.Format(TextManager.getTextManager().GetText("Task_LifeSteal_Short"));

        return str;
    }
}
