/*
 * A task that counts toward targetNum through a RegenBlockTaskHandler it registers. Its gold
 * reward and display string are derived from the target and current counts.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RegenBlockTask : TaskBase
{
	public RegenBlockTask(int _targetNum, int _currentNum, TypeWrapper _targetType) : base(_targetNum, _currentNum, _targetType)
	{
	}

	public override void AddHandler()
	{
		EventManager.AddHandler(new RegenBlockTaskHandler(this));
	}

	public override int CalcGoldReward()
	{
		// This is integer division, so a target of 100 pays 6 gold and any target below 15 pays 0.
		return targetNum / 15;
	}

	public override string GetTaskString(bool _verbose)
	{
		// The short form passes only the format string. The verbose form fills in currentNum and
		// TargetNum.
		return (!_verbose) ? string.Format(TextManager.getTextManager().GetText("Task_RegenBlock_Short")) : string.Format(TextManager.getTextManager().GetText("Task_RegenBlock_Verbose"), currentNum.ToString(), TargetNum.ToString());
	}
}
