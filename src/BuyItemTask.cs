/// <summary>
/// Task that counts shop purchases. AddHandler registers a BuyItemTaskHandler, which raises
/// CurrentNum for each ShopPickupEvent whose shop is marked spent. The gold reward and the task
/// text derive from the target and current counts.
/// </summary>
public class BuyItemTask : TaskBase
{
    public BuyItemTask(int _targetNum, int _currentNum, TypeWrapper _targetType)
        : base(_targetNum, _currentNum, _targetType)
    {
    }

    public override void AddHandler()
    {
        EventManager.AddHandler(new BuyItemTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // Example: a target of 5 items pays 10 gold.
        return TargetNum * 2;
    }

    public override string GetTaskString(bool _verbose)
    {
        string returnString;
        if (_verbose)
        {
            // The verbose text shows progress as the current count against the target.
            returnString = string.Format(TextManager.getTextManager().GetText("Task_BuyItem_Verbose"), currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            returnString = string.Format(TextManager.getTextManager().GetText("Task_BuyItem_Short"));
        }

        return returnString;
    }
}

public class BuyItemTaskHandler : TaskHandlerBase
{
    public BuyItemTaskHandler(TaskBase _parentTask)
        : base(_parentTask)
    {
        typeList.Add(typeof(ShopPickupEvent));
    }

    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        // Only a pickup from a shop whose spent flag is set counts toward the task.
        if(_event.shop.spent)
        {
            parentTask.CurrentNum++;
        }
    }
}
