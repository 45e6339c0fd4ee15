/// <summary>
/// Adds each positive piety change to the task, but only while the registered GodHandler allows
/// piety gain; losses never lower the count.
/// </summary>
public class TotalPietyTaskHandler : TaskHandlerBase
{
    public TotalPietyTaskHandler(TaskBase _parentTask)
        :base(_parentTask)
    {
        typeList.Add(typeof(PlayerPietyEvent));
    }

    public virtual void ProcessGameEvent(PlayerPietyEvent _event)
    {
        GodHandler godHandler = (GodHandler)(EventManager.GetHandlerByType(typeof(GodHandler)));
        if(godHandler.canGainPiety && _event.pietyChange > 0)
            parentTask.CurrentNum += _event.pietyChange;
    }
}
