/*
 * A handler that advances its parent task's count by the enemy regen loss reported in each
 * RecordEnemyRegenLossEvent.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class RegenBlockTaskHandler : TaskHandlerBase
{
	public RegenBlockTaskHandler(TaskBase _parentTask) : base(_parentTask)
	{
		typeList.Add(typeof(RecordEnemyRegenLossEvent));
	}

	public virtual void ProcessGameEvent(RecordEnemyRegenLossEvent _event)
	{
		// A damage of zero or less is ignored, so the count never goes down.
		if (_event.damage > 0)
		{
			base.parentTask.CurrentNum = base.parentTask.CurrentNum + _event.damage;
		}
	}
}
