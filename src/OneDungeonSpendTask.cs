/// <summary>
/// Gold-spending task: AddHandler registers a OneDungeonSpendTaskHandler to raise CurrentNum, and
/// the gold reward is a fixed 35. The text is the short key, or the verbose key with the current
/// and target numbers. Completion queues a no-reward completion of OneDungeonSpendQuest.
/// </summary>
public class OneDungeonSpendTask : TaskBase
{
	public OneDungeonSpendTask(int _targetNum, int _currentNum, TypeWrapper _targetType)
		: base(_targetNum, _currentNum, _targetType)
	{
	}

	public override void AddHandler()
	{
		EventManager.AddHandler(new OneDungeonSpendTaskHandler(this));
	}

	public override int CalcGoldReward()
	{
		return 35;
	}

	public override string GetTaskString(bool _verbose)
	{
		string result = ((!_verbose) ? string.Format(TextManager.getTextManager().GetText("Task_OneDungeonSpend_Short")) : string.Format(TextManager.getTextManager().GetText("Task_OneDungeonSpend_Verbose"), currentNum.ToString(), TargetNum.ToString()));
		return result;
	}

	public override void DoCompletion()
	{
		base.DoCompletion();
		EventManager.AddEvent(new QuestCompleteWithoutRewardEvent(typeof(OneDungeonSpendQuest)));
	}
}
