/*
 * Task that counts damage the player deals; AddHandler registers a TotalDamageTaskHandler to do
 * the counting. The gold reward is the target divided by 100 with integer division, so a target of
 * 250 pays 2 and any target under 100 pays 0.
 */
using System;

public class TotalDamageTask : TaskBase
{
    public TotalDamageTask(int _targetNum, int _currentNum, TypeWrapper _targetType)
        : base(_targetNum, _currentNum, _targetType)
    {
    }

    public override void AddHandler()
    {
        TotalDamageTaskHandler handler = new TotalDamageTaskHandler(this);
        EventManager.AddHandler(handler);
    }
    
    public override int CalcGoldReward()
    {
        int scalar = 100;
        int gold = targetNum / scalar;
        return gold;
    }

    public override string GetTaskString(bool _verbose)
    {
        string str;
        if (_verbose)
            str = String.Format(TextManager.getTextManager().GetText("Task_TotalDamage_Verbose"),
                currentNum.ToString(), TargetNum.ToString());
        else
            str = String.Format(TextManager.getTextManager().GetText("Task_TotalDamage_Short"));
        return str;
    }
}
