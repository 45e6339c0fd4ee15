/// <summary>
/// Replaces the standard attack handler. Against enemies below the player's level that are not
/// physically immune, it kills them in one hit.
/// </summary>
public class AssassinAttackHandler : AttackHandler
{
	public AssassinAttackHandler() : base()
	{
	}

	/// <summary>
	/// The standard handler is removed first so that only this one handles attack events.
	/// </summary>
	public override void PreAdditionHook()
	{
		//remove the standard attack handler, replacing it with this one
		GameEventHandler attackHandler = EventManager.GetHandlerByType
			(typeof(AttackHandler));
		EventManager.RemoveHandler(attackHandler);
		
		//pass through to the base pre - addition method
		base.PreAdditionHook();
	}

	public override void ProcessGameEvent(AttackEvent _event)
	{
		//start with no first strikes present
		bool firstStrike = false;
		
		// The level test is strict, so equal levels take the normal combat path. For example,
		// player 4 against enemy 3 is slain outright, while 4 against 4 fights normally.
		if (_event.enemy.Level < _event.player.Level &&
			!_event.enemy.Effects.CheckEffect(typeof(ImmunePhysicalEffect))){

			// The loop repeats until the check fails, so no death protection remains to stop the
			// kill.
			while (_event.enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)))
			{
				_event.enemy.Effects.RemoveEffect(typeof(DeathProtectionEffect));
			}
			
			//get the amount of damage the player is going to do
			int damage = _event.enemy.Health;
			//add a player deal melee damage event to the event list, because at
			//this point we have determined that the player is stronger than the
			//enemy
			EventManager.AddEvent(new PlayerDealMeleeDamageEvent(_event.player,
				_event.enemy, damage, true, 0.0f, _event.attackInfo));

		}
		//otherwise the enemy is stronger, and the player will have to strike back
		else{
			//if the player doesn't have a first strike
			if (!_event.player.Effects.CheckEffect(typeof(FirstStrikeEffect)) &&
				!_event.player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
			{
				firstStrike = true;
				//any unrevealed tile next to the enemy takes the first strike away
				for(int x = _event.enemy.GridPosX - 1; x <= _event.enemy.GridPosX + 1; x++){
					for(int y = _event.enemy.GridPosY - 1; y <= _event.enemy.GridPosY + 1; y++){
						if (!GameManager.gridManager.CurrentGrid.IsRevealed(x, y) &&
							GameManager.gridManager.CurrentGrid.InBounds(x, y)){
							firstStrike = false;
						}
					}
				}

				//if first strike is still present
				if (firstStrike)
				{
					//the player is saying that the enemy strikes first so set it so
					_event.attackInfo.playerStrikesFirst = !_event.attackInfo.CheckStrikeOrder(_event.player, _event.enemy, true);
					//resolve the attack on the second pass through the queue
					base.ProcessGameEvent(_event);
				}
			}
			
			//if the player doesn't have a first strike, and doesn't have an offensive
			//advantage, they attack followed by the enemy
			if (!firstStrike)
			{
				base.ProcessGameEvent(_event);
			}
		}
	}

	/// <summary>
	/// The preview version mirrors ProcessGameEvent but queues simulated events. It also treats
	/// pacifists as befriended.
	/// </summary>
	public override void ProcessSimulatedGameEvent(AttackEvent _event)
	{
		//if the enemy is a pacifist
		if (_event.enemy.Effects.CheckEffect(typeof(PacifistEffect)))
		{
			//assume they just befriend them straight off
			EventManager.AddSimulatedEvent(new PlayerInteractWithEnemyEvent(
				_event.player, _event.enemy));
		}
		//if enemy is lower than players level (and immune to physical do not attack)
		else if (_event.enemy.Level < _event.player.Level &&
			!_event.enemy.Effects.CheckEffect(typeof(ImmunePhysicalEffect))){
			//calculate how long it will take to kill the enemy and thus how many
			//attacks and loots we need to prepare for
			_event.attackInfo.enemyDeathProtectionStacks = 0;
			_event.attackInfo.enemyHealthEnd = 0;
			//add the death event to the queue
			if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect))){
				EventManager.AddSimulatedEvent(new EnemyDeathEvent(_event.player,
					_event.enemy));
			}

			//if the enemy has the curse strike effect
			if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect))){
				//curse the player after they've dealt the damage
				EventManager.AddSimulatedEvent(new PlayerTryCurseEvent(_event.player,
					_event.enemy,  _event.attackInfo));
			}
			
			//add the player melee event to the queue
			EventManager.AddSimulatedEvent(new PlayerDealMeleeDamageEvent(_event.player,
				_event.enemy, _event.enemy.Health, false, 0.0f, _event.attackInfo));
		}
		//otherwise the enemy is stronger, and the player will have to strike back
		else{
			//if the player doesn't have a first strike
			bool firstStrike = false;

			// This uses the strike order already stored in attackInfo, not the player's
			// first-strike effects.
			if (_event.attackInfo.playerStrikesFirst == false){
				firstStrike = true;
				//any unrevealed tile next to the enemy takes the first strike away
				for (int x = _event.enemy.GridPosX - 1; x <= _event.enemy.GridPosX + 1;
					 x++){
					for (int y = _event.enemy.GridPosY - 1; y <= _event.enemy.GridPosY + 1;
						 y++){
						if (!GameManager.gridManager.CurrentGrid.IsRevealed(x, y) &&
							GameManager.gridManager.CurrentGrid.InBounds(x, y)){
							firstStrike = false;
						}
					}
				}
				//if first strike is still present
				if (firstStrike){
					//the player is saying that the enemy strikes first so set it so
					_event.attackInfo.playerStrikesFirst = !_event.attackInfo.CheckStrikeOrder(_event.player, _event.enemy, true);
					//resolve the attack on the second pass through the queue
					base.ProcessSimulatedGameEvent(_event);
				}
			}
			
			//if the player doesn't have a first strike, and doesn't have an offensive
			//advantage
			if (!firstStrike){ base.ProcessSimulatedGameEvent(_event); }
		}
	}
}
