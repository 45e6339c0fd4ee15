/// <summary>
/// Grants a reward after walls have been removed. The flag is set by each processed wall removal.
/// On a terrain reapply with no wall removals still queued, it gives 1 mana and health equal to the
/// player's level, then resets.
/// </summary>
public class RockHeartHandler : GameEventHandler 
{
	protected bool wallRemoved;
	
	public RockHeartHandler() : base(5)
	{
		typeList.Add(typeof(WallRemoveEvent));
		typeList.Add(typeof(TerrainReApplyEvent));
		wallRemoved = false;
	}
	 
	public void ProcessGameEvent(WallRemoveEvent _event)
	{		
		wallRemoved = true;		
	}
	
	public void ProcessGameEvent(TerrainReApplyEvent _event)
	{		
		// If several removals are queued, the reward waits until none is left, so the whole batch
		// yields one reward.
		if (EventManager.GetUnProcessessedEventsByType(typeof(WallRemoveEvent)).Count == 0 && wallRemoved)
		{
			GameManager.player.AddMana(1);
			GameManager.player.AddHealth(GameManager.player.Level, false);
			wallRemoved = false;
		}
	}
}
