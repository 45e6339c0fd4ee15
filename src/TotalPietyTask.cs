/*
 * Task that counts piety the player gains, with a TotalPietyTaskHandler added by AddHandler to do
 * the counting. Gold is the target divided by 10 with integer division, so a target of 45 pays 4.
 * The verbose text shows the current and target counts; the short text shows neither.
 */
using System;

public class TotalPietyTask : TaskBase
{
    public TotalPietyTask(int _targetNum, int _currentNum, TypeWrapper _targetType)
        : base(_targetNum, _currentNum, _targetType)
    {
    }

    public override void AddHandler()
    {
        TotalPietyTaskHandler handler = new TotalPietyTaskHandler(this);
        EventManager.AddHandler(handler);
    }
    
    public override int CalcGoldReward()
    {
        int scalar = 10;
        int gold = targetNum / scalar;
        return gold;
    }

    public override string GetTaskString(bool _verbose)
    {
        string str;
        if (_verbose)
            str = String.Format(TextManager.getTextManager().GetText("Task_TotalPiety_Verbose"),
                currentNum.ToString(), TargetNum.ToString());
        else
            str = String.Format(TextManager.getTextManager().GetText("Task_TotalPiety_Short"));
        return str;
    }
}
