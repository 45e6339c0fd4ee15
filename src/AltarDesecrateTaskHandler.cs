/*
 * Handler that adds one to its parent task's count for each AltarSmashEvent it processes. That is
 * the only type it adds to typeList.
 */
using UnityEngine;

public class AltarDesecrateTaskHandler : TaskHandlerBase
{
    public AltarDesecrateTaskHandler(TaskBase _parentTask) : base(_parentTask)
    {
        typeList.Add(typeof(AltarSmashEvent));
    }

    public virtual void ProcessGameEvent(AltarSmashEvent _event)
    {
        parentTask.CurrentNum++;
    }
}
