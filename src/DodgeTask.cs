/*
 * Task that counts player dodges through the DodgeTaskHandler that AddHandler registers. Its gold
 * reward is half the target count with integer division, so a target of 5 pays 2.
 */
using UnityEngine;

public class DodgeTask : TaskBase
{
	public DodgeTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
	{
	}

	public override void AddHandler()
	{
		EventManager.AddHandler(new DodgeTaskHandler(this));
	}

	public override int CalcGoldReward()
	{
		return targetNum / 2;
	}

	public override string GetTaskString(bool _verbose)
	{
		string returnString;
		if (_verbose) {
			returnString = string.Format(TextManager.getTextManager().GetText("Task_Dodge_Verbose"), currentNum.ToString(), TargetNum.ToString());
		} else {
			returnString = string.Format(TextManager.getTextManager().GetText("Task_Dodge_Short"));
		}
		return returnString;
	}
}
