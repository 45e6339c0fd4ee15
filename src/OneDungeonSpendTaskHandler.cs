/// <summary>
/// Sums positive SpendGoldEvent amounts from zero and raises the task's CurrentNum to that total
/// whenever the total is larger.
/// </summary>
public class OneDungeonSpendTaskHandler : TaskHandlerBase
{
	private int gold;

	public OneDungeonSpendTaskHandler(TaskBase _parentTask)
		: base(_parentTask)
	{
		typeList.Add(typeof(SpendGoldEvent));
		gold = 0;
	}

	public virtual void ProcessGameEvent(SpendGoldEvent _event)
	{
		if (_event.amount > 0)
		{
			gold += _event.amount;
			if (gold > parentTask.CurrentNum)
			{
				parentTask.CurrentNum = gold;
			}
		}
	}
}
