/// <summary>
/// Petrifies the player when they lack ImmuneDeathGazeEffect_player and their starting health as a
/// fraction of HealthMax is below the enemy's DeathGazeStrikeEffect deathGazePercentage; for
/// example, 20 of 80 health gives 0.25. The real path queues a PlayerPetrificationEvent, which in
/// turn queues a PlayerDeathEvent, and records the death in attackInfo. The simulated path adds the
/// petrification event only when attackCount is 0. When death-protection stacks remain, it instead
/// predicts survival at 1 health with one stack consumed.
/// </summary>
public class PlayerDeathGazeHandler : GameEventHandler
{
	public PlayerDeathGazeHandler()
	{
		this.typeList.Add(typeof(PlayerDeathGazeEvent));
		this.typeList.Add(typeof(PlayerPetrificationEvent));
		this.simulatedTypeList.Add(typeof(PlayerDeathGazeEvent));
	}

	public virtual void ProcessGameEvent(PlayerDeathGazeEvent _event)
	{
		if (!_event.player.Effects.CheckEffect(typeof(ImmuneDeathGazeEffect_player)) && _event.attackInfo.playerHealthStart / (float)_event.player.HealthMax < ((DeathGazeStrikeEffect)_event.enemy.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect))).deathGazePercentage)
		{
			EventManager.AddEvent(new PlayerPetrificationEvent(_event.player, _event.enemy));
			_event.attackInfo.playerDied = true;
			_event.attackInfo.playerHealthEnd = 0;
		}
	}

	public virtual void ProcessSimulatedGameEvent(PlayerDeathGazeEvent _event)
	{
		if (!_event.player.Effects.CheckEffect(typeof(ImmuneDeathGazeEffect_player)) && _event.attackInfo.playerHealthStart / (float)_event.player.HealthMax < ((DeathGazeStrikeEffect)_event.enemy.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect))).deathGazePercentage)
		{
			if (_event.attackInfo.attackCount == 0)
			{
				EventManager.AddSimulatedEvent(new PlayerPetrificationEvent(_event.player, _event.enemy));
			}
			_event.attackInfo.playerDied = true;
			_event.attackInfo.playerHealthEnd = 0;
			if (_event.attackInfo.playerDeathProtectionStacks > 0)
			{
				_event.attackInfo.playerDied = false;
				_event.attackInfo.playerDeathProtectionStacksMod = -1;
				_event.attackInfo.playerHealthEnd = 1;
			}
		}
	}

	public virtual void ProcessGameEvent(PlayerPetrificationEvent _event)
	{
		EventManager.AddEvent(new PlayerDeathEvent(_event.player));
	}
}
