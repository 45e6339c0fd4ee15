/// <summary>
/// Adds each positive melee or spell damage amount the player deals to the parent task's count.
/// Zero and negative amounts are ignored, so the count never drops here.
/// </summary>
public class TotalDamageTaskHandler : TaskHandlerBase
{
    public TotalDamageTaskHandler(TaskBase _parentTask)
        :base(_parentTask)
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (_event.damage > 0)
            parentTask.CurrentNum += _event.damage;
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (_event.damage > 0)
            parentTask.CurrentNum += _event.damage;
    }
}
