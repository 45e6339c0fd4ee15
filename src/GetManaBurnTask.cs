/*
 * A task counting mana burns: AddHandler registers a GetManaBurnTaskHandler that raises the count,
 * the gold reward is twice the target, and GetTaskString gives a short label or the current and
 * target counts.
 */
using UnityEngine;

public class GetManaBurnTask : TaskBase
{
    public GetManaBurnTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
	{
      
	}


    public override void AddHandler()
    {
        EventManager.AddHandler(new GetManaBurnTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // Example: a target of 5 gives 10 gold.
        return targetNum * 2;
    }

    public override string GetTaskString(bool _verbose)
    {
        string str;
        if (_verbose)
        {
            str = string.Format(TextManager.getTextManager().GetText("Task_GetManaBurn_Verbose"), currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            str = string.Format(TextManager.getTextManager().GetText("Task_GetManaBurn_Short"));
        }

        return str;
    }
}
