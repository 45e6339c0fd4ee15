/// <summary>
/// Desert dragon dungeon: carrying a dragon soul locks away the dragon's curse, so the boss loses
/// its curse strike.
/// </summary>
public class DesertDragonDungeonHandler : GameEventHandler
{
	public DesertDragonDungeonHandler() : base(5)
	{
		typeList.Add(typeof(DesertDragonLockCurseEvent));
		typeList.Add(typeof(EnemySpawnEvent));
	}

	void LockCurse(EnemyBase _enemy)
	{
		if (_enemy != null && _enemy.GetType() == typeof(DesertDragonBoss) && _enemy.Effects.CheckEffect(typeof(CurseStrikeEffect)))
		{
			_enemy.Effects.RemoveEffect(typeof(CurseStrikeEffect));
		}
	}

	/// <summary>
	/// Raised whenever a dragon soul is added to the inventory.
	/// </summary>
	public virtual void ProcessGameEvent(DesertDragonLockCurseEvent _event)
	{
		GridLevel grid = GameManager.gridManager.RootDungeon.MyGrid;
		for (int x = 0; x < grid.xBlocks; x++)
		{
			for (int y = 0; y < grid.yBlocks; y++)
			{
				LockCurse(grid.GetEnemy(x, y));
			}
		}
	}

	/// <summary>
	/// A dragon spawning while a soul is already carried is locked at once.
	/// </summary>
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (GameManager.player.Inventory.HasItemType(typeof(DragonSoulItem)))
		{
			LockCurse(_event.parentLevel.GetEnemy(_event.gridX, _event.gridY));
		}
	}
}
