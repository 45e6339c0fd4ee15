/*
 * Tracks gold spent on preparations toward a target. Each AddHandler call adds the summed Cost of
 * every slot in the shared Preparations list to CurrentNum. The gold reward is a tenth of the
 * target, rounded down by integer division, so a target of 255 gives 25.
 */
using UnityEngine;

public class PrepSpendTask : TaskBase
{


    public PrepSpendTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
    {
    }

    override public void AddHandler()
    {
        int total = 0;
        foreach(BuildingSlot b in InfoCarrier.GetInfoCarrier().Preparations)
        {
            total += b.Cost;
        }
        CurrentNum += total;
    }

    public override int CalcGoldReward()
    {
        return targetNum / 10;
    }

    public override string GetTaskString(bool _verbose)
    {
        string ret;
        if (_verbose)
        {
            ret = string.Format(TextManager.getTextManager().GetText("Task_PrepSpend_Verbose"), currentNum.ToString(), this.TargetNum.ToString());
        }
        else
        {
            // The short form passes no arguments, so the localised text is used as it stands.
            ret = string.Format(TextManager.getTextManager().GetText("Task_PrepSpend_Short"));
        }

        return ret;
    }
}
