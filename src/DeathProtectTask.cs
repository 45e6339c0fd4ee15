/*
 * A task that counts how often death protection is removed. AddHandler registers a
 * DeathProtectTaskHandler, which listens for DeathProtectionRemoveEvent and increments CurrentNum
 * for each one.
 */
using System;

public class DeathProtectTask : TaskBase
{
    public DeathProtectTask(int _targetNum, int _currentNum, TypeWrapper _targetType)
        : base(_targetNum, _currentNum, _targetType)
    { }
    
    public override void AddHandler()
    {
        EventManager.AddHandler(new DeathProtectTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // Integer division: a target of 5 pays 2 gold, and a target of 1 pays 0.
        return targetNum * 1 / 2;
    }

    public override string GetTaskString(bool _verbose)
    {
        string taskString;
        if (_verbose)
        {
            taskString = System.String.Format(TextManager.getTextManager().GetText("Task_DeathProtect_Verbose"), currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            // The short form has no placeholders, so no values are passed.
            taskString = System.String.Format(TextManager.getTextManager().GetText("Task_DeathProtect_Short"));
        }
        return taskString;
    }
}

public class DeathProtectTaskHandler : TaskHandlerBase
{
    public DeathProtectTaskHandler(TaskBase _parentTask)
        : base(_parentTask)
    { 
        //add your required event types into the type list here
        typeList.Add(typeof(DeathProtectionRemoveEvent));
    }

    public virtual void ProcessGameEvent(DeathProtectionRemoveEvent _event)
    {
        parentTask.CurrentNum++;
    }
}
