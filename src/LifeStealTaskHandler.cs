/// <summary>
/// A handler that adds the amounts from player life steal events to its parent task's progress.
/// </summary>
public class LifeStealTaskHandler : TaskHandlerBase
{
    public LifeStealTaskHandler(TaskBase _parentTask)
        : base(_parentTask)
    {
        typeList.Add(typeof(PlayerLifeStealAmountEvent));
    }

    public virtual void ProcessGameEvent(PlayerLifeStealAmountEvent _event)
    {
        // Zero or negative amounts are skipped, so this handler never lowers progress.
        if (_event.stolen <= 0)
            return;
        parentTask.CurrentNum += _event.stolen;
    }
}
