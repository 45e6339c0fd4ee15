/// <summary>
/// Grants 3 extra experience for each enemy killed at exactly the player's level, unless that enemy
/// has NoExperienceEffect. The real path queues an ExperienceEvent. The simulated path only adds 3
/// to the event's predicted experience under the same condition. A RemoveBalancedSwordEvent
/// unregisters the handler.
/// </summary>
public class BalancedSwordHandler : GameEventHandler
{
    private BalancedSwordItem item;

    public BalancedSwordHandler(BalancedSwordItem _item)
        : base(5)
    {
        // Only deaths are simulated; the removal event is handled only when it really happens.
        simulatedTypeList.Add(typeof(EnemyDeathEvent));

        typeList.Add(typeof(RemoveBalancedSwordEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        item = _item;
    }

    public void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (!_event.enemy.Effects.CheckEffect(typeof (NoExperienceEffect)) &&
            _event.enemy.Level == GameManager.player.Level)
        {
            EventManager.AddEvent(new ExperienceEvent(GameManager.player, _event.enemy, 3, 3));
        }
    }

    public void ProcessSimulatedGameEvent(EnemyDeathEvent _event)
    {
        if (!_event.enemy.Effects.CheckEffect(typeof (NoExperienceEffect)) &&
            _event.enemy.Level == GameManager.player.Level)
        {
            _event.predictedExperience += 3;
        }
    }

    public void ProcessGameEvent(RemoveBalancedSwordEvent _event)
    {
        EventManager.RemoveHandler(this);
    }
}
