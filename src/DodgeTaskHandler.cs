/*
 * Advances the parent task's CurrentNum by one for each PlayerDodgeEvent it receives.
 */
using UnityEngine;

public class DodgeTaskHandler : TaskHandlerBase
{
	public DodgeTaskHandler(TaskBase _parentTask) : base(_parentTask)
	{
		typeList.Add(typeof(PlayerDodgeEvent));
	}

	#region Game Events

	public virtual void ProcessGameEvent(PlayerDodgeEvent _event)
	{
		parentTask.CurrentNum++;
	}

	#endregion
}
