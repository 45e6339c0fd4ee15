/*
 * Task that counts altar desecrations. AddHandler registers an AltarDesecrateTaskHandler to
 * advance the count, the reward is three gold per target, and the task text comes from localised
 * strings.
 */
using UnityEngine;

public class AltarDesecrateTask : TaskBase 
{
    public AltarDesecrateTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
    {
    }

    public override void AddHandler()
    {
        EventManager.AddHandler(new AltarDesecrateTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // For example, a target of 4 yields 12 gold.
        return targetNum * 3;
    }

    public override string GetTaskString(bool _verbose)
    {
        string retString;

        if (_verbose)
        {
            // The verbose text receives the current count and then the target as its two format
            // arguments.
            retString = string.Format(TextManager.getTextManager().GetText("Task_AltarDesecrate_Verbose"), currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            retString = string.Format(TextManager.getTextManager().GetText("Task_AltarDesecrate_Short"));
        }

        return retString;
    }
}
