/*
 * A task counting poisonings: AddHandler registers a GetPoisonTaskHandler that raises the count,
 * the gold reward is one and a half times the target rounded down, and GetTaskString gives a short
 * label or the current and target counts.
 */
using UnityEngine;

public class GetPoisonTask : TaskBase
{
    public GetPoisonTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
	{
      
	}


    public override void AddHandler()
    {
        EventManager.AddHandler(new GetPoisonTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // Example: a target of 4 gives floor(6.0) = 6 gold.
        return Mathf.FloorToInt(targetNum * 1.5f);
    }

    public override string GetTaskString(bool _verbose)
    {
        string str;
        if (_verbose)
        {
            str = string.Format(TextManager.getTextManager().GetText("Task_GetPoison_Verbose"), currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            str = string.Format(TextManager.getTextManager().GetText("Task_GetPoison_Short"));
        }

        return str;
    }
}
