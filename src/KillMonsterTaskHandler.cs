/*
 * Counts kills for a task by listening for EnemyDeathEvent and incrementing the parent task's
 * CurrentNum.
 */
using UnityEngine;

public class KillMonsterTaskHandler : TaskHandlerBase
{
    public KillMonsterTaskHandler(TaskBase _parentTask)
        : base(_parentTask)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Exact runtime type match: an enemy whose type only derives from the target type is not
        // counted.
        if (_event.enemy.GetType() == parentTask.TargetType.Type)
        {
            parentTask.CurrentNum++;
        }
    }
}
