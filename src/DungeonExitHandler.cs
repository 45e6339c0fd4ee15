/// <summary>
/// Places the dungeon exit and the boss exit, moving either off a cell that already holds one.
/// </summary>
public class DungeonExitHandler : GameEventHandler
{
	public DungeonExitHandler() : base(0)
	{
		typeList.Add(typeof(DungeonExitSpawnEvent));
		typeList.Add(typeof(DungeonBossExitSpawnEvent));
	}

	public virtual void ProcessGameEvent(DungeonExitSpawnEvent _event)
	{
		DungeonExitInteraction exit = new DungeonExitInteraction(_event.parentLevel);
		PlaceExit(_event, exit);
	}

	public virtual void ProcessGameEvent(DungeonBossExitSpawnEvent _event)
	{
		DungeonBossExitInteraction exit = new DungeonBossExitInteraction(_event.parentLevel);
		PlaceExit(_event, exit);
	}

	/// <summary>
	/// A gridX of -1 asks for a random clear cell. Only one move is made off a cell holding stairs
	/// or an exit; the event records where the exit went.
	/// </summary>
	protected void PlaceExit(SpawnPickupEventBase _event, PickupBase _exit)
	{
		if (_event.gridX == -1)
		{
			GridPos pos = _event.parentLevel.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}

		foreach (PickupBase pb in _event.parentLevel.GetPickupList(_event.gridX, _event.gridY))
		{
			if (pb.GetType() == typeof(DungeonStairsInteraction) || pb.GetType() == typeof(DungeonExitInteraction) || pb.GetType() == typeof(DungeonBossExitInteraction))
			{
				GridPos newGP = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
				_event.gridX = newGP.x;
				_event.gridY = newGP.y;
				break;
			}
		}

		_exit.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}
}
