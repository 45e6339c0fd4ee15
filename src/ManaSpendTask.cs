/// <summary>
/// Task that counts mana spent toward a target. It registers a ManaSpendTaskHandler bound to itself
/// and pays gold based on the target size.
/// </summary>
public class ManaSpendTask : TaskBase
{
	public ManaSpendTask(int _targetNum, int _currentNum, TypeWrapper _targetType):base(_targetNum, _currentNum, _targetType)
	{
	}

	override public void AddHandler()
	{
		EventManager.AddHandler(new ManaSpendTaskHandler(this));
	} 

	override public int CalcGoldReward()
	{
		// Uses integer division: a target of 250 pays 12 gold, and any target under 20 pays
		// nothing.
		return targetNum / 20;
	}

	override public string GetTaskString(bool _verbose = false)
	{
		string verboseText;

		if(_verbose == true)
		{
			verboseText = string.Format(TextManager.getTextManager().GetText("Task_ManaSpend_Verbose"), currentNum.ToString(), TargetNum.ToString());
		}
		else
		{
			verboseText = string.Format(TextManager.getTextManager().GetText("Task_ManaSpend_Short"));
		}

		return verboseText;
	}
}
