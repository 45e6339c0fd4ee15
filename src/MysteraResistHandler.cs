/// <summary>
/// Listens for EnemySpawnEvent and, for each one, finds the enemy on that event's cell and adds a
/// MagicResistEffect to it.
/// </summary>
public class MysteraResistHandler : GameEventHandler
{
    public MysteraResistHandler()
        : base(10)
    {
        typeList.Add(typeof(EnemySpawnEvent));
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        enemy.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 15, 100));
    }
}
