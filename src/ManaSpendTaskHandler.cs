/// <summary>
/// Adds the mana cost of each successful spend to its parent task.
/// </summary>
public class ManaSpendTaskHandler: TaskHandlerBase
{
	public ManaSpendTaskHandler(TaskBase _parentTask)
		:base(_parentTask)
	{
		typeList.Add (typeof(SpendManaSuccessEvent));

	}

	virtual public void ProcessGameEvent(SpendManaSuccessEvent _event)
	{
		// Costs of zero or less are ignored.
		if(_event.manaCost >0)
		parentTask.CurrentNum += _event.manaCost;
	}
}
