/*
 * A task counting weakenings: AddHandler registers a GetWeakenTaskHandler that raises the count,
 * the gold reward is twice the target, and GetTaskString gives a short label or the current and
 * target counts.
 */
using UnityEngine;

public class GetWeakenTask : TaskBase
{
    public GetWeakenTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
	{
      
	}


    public override void AddHandler()
    {
        EventManager.AddHandler(new GetWeakenTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // Example: a target of 3 gives 6 gold.
        return targetNum * 2;
    }

    public override string GetTaskString(bool _verbose)
    {
        string str;
        if (_verbose)
        {
            str = string.Format(TextManager.getTextManager().GetText("Task_GetWeaken_Verbose"), currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            str = string.Format(TextManager.getTextManager().GetText("Task_GetWeaken_Short"));
        }

        return str;
    }
}
