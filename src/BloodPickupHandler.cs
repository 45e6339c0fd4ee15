/// <summary>
/// Handles the blood cycle. An enemy death spawns ordinary or acid blood at the enemy's cell unless
/// the enemy is bloodless, and the spawn events place the pickups. Touching a pickup then either
/// drinks the blood or corrodes. Drinking needs SanguineEffect and missing health; it queues a
/// PlayerDrinkBloodpoolEvent, which heals by a share of maximum health.
/// </summary>
public class BloodPickupHandler : GameEventHandler
{
	public BloodPickupHandler()
    { 
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(AcidBloodSpawnEvent));
		typeList.Add(typeof(AcidBloodPickupEvent));
		typeList.Add(typeof(BloodSpawnEvent));
		typeList.Add(typeof(BloodPickupEvent)); 

		typeList.Add(typeof(PlayerDrinkBloodpoolEvent));
	}

	public virtual void ProcessGameEvent( BloodPickupEvent _event )
	{
		// Without SanguineEffect, or at full health, nothing happens and the pool stays on the
		// grid.
		if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect)) && GameManager.player.Health < GameManager.player.HealthMax)
		{
			EventManager.AddEvent(new PlayerDrinkBloodpoolEvent(GameManager.player));
			EventManager.AddEvent(new AudioPickupEvent(0));
			_event.item.Kill();
			// The pickup is killed and also removed from the current grid at its own coordinates.
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);

		}
	}

	public virtual void ProcessGameEvent(PlayerDrinkBloodpoolEvent _event)
	{
		if (GameManager.player.Effects.CheckEffect(typeof(SanguineEffect))) 
		{   
			SanguineEffect tempEffect = (SanguineEffect)_event.player.Effects.GetEffectInstance(typeof(SanguineEffect));
			// The heal is truncated to int: HealthMax 45 with bloodPercent 0.05 gives 2.25, so 2.
			EventManager.AddEvent(new PlayerHealthEvent(_event.player, (int)(_event.player.HealthMax * tempEffect.bloodPercent)));
		} 
	} 
	
	public virtual void ProcessGameEvent( AcidBloodPickupEvent _event )
	{
		// Corrosion-immune players leave acid blood untouched; others consume it and get a
		// corrosion attempt with no second argument.
		if (!GameManager.player.Effects.CheckEffect(typeof(ImmuneCorrosionEffect)))
		{
			_event.item.Kill();
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
			EventManager.AddEvent(new PlayerTryCorrosionEvent(GameManager.player, null));
		}
	}
	
	public virtual void ProcessGameEvent( BloodSpawnEvent _event )
	{
		BloodPickup tempPickup = new BloodPickup();
		tempPickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}

	public virtual void ProcessGameEvent(AcidBloodSpawnEvent _event)
	{
		AcidBloodPickup tempPickup = new AcidBloodPickup();
		tempPickup.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
	}

	public virtual void ProcessGameEvent( EnemyDeathEvent _event )
	{
		// Bloodless enemies, such as the blood plants, leave nothing; corrosive ones leave acid
		// blood instead of normal blood.
		if (_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect)))
		{
			return;
		}
		else
		{
			if(_event.enemy.Effects.CheckEffect(typeof(CorrosiveEffect)))
			{
				EventManager.AddEvent(new AcidBloodSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
			}
			else
			{
				EventManager.AddEvent(new BloodSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
			}
		}
	}
}
