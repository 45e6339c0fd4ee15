/*
 * A task counting corrosion: AddHandler registers a GetCorrosionTaskHandler that raises the count,
 * the gold reward is one and a half times the target rounded down, and GetTaskString gives a short
 * label or the current and target counts.
 */
using UnityEngine;

public class GetCorrosionTask : TaskBase
{
    public GetCorrosionTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
	{
      
	}


    public override void AddHandler()
    {
        EventManager.AddHandler(new GetCorrosionTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // Example: a target of 5 gives floor(7.5) = 7 gold.
        return Mathf.FloorToInt(targetNum * 1.5f);
    }

    public override string GetTaskString(bool _verbose)
    {
        string str;
        // Verbose text fills in the current count then the target; short text takes no arguments.
        if (_verbose)
        {
            str = string.Format(TextManager.getTextManager().GetText("Task_GetCorrosion_Verbose"), currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            str = string.Format(TextManager.getTextManager().GetText("Task_GetCorrosion_Short"));
        }

        return str;
    }
}
