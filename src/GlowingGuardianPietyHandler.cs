/// <summary>
/// Each EnemySpawnEvent gets the spawned enemy from its parent level and adds a MagicResistEffect
/// instance built with 15 and 100. GlowingGuardianHandler lowers its level-up reward while this
/// handler is registered.
/// </summary>
public class GlowingGuardianPietyHandler : GameEventHandler
{
    public GlowingGuardianPietyHandler() : base(10)
    {
    }

    //Give spawned enemies magic resistance
    public virtual void ProcessGameEvent (EnemySpawnEvent _event)
    {
        EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 15, 100));
    }
}
