/// <summary>
/// Added when Taurog is forced as the god: every enemy spawned while it is registered turns
/// cowardly, like those already on the root grid.
/// </summary>
public class TaurogCowardiceHandler : GameEventHandler
{
	public TaurogCowardiceHandler() : base(10)
	{
		typeList.Add(typeof(EnemySpawnEvent));
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
		// Already cowardly enemies are skipped, so the effect is not added twice.
		if (enemy != null && !enemy.Effects.CheckEffect(typeof(CowardlyEffect)))
		{
			enemy.Effects.AddEffect(typeof(CowardlyEffect));
		}
	}
}
