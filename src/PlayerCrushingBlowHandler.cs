/*
 * One-shot crushing blow. The next real melee hit lowers the enemy's health to crushVal percent of
 * its maximum if it is above that; then the handler removes itself and CrushingBlowEffect. A
 * second handler added while one is registered removes itself instead of stacking. Simulated hits
 * only lower the predicted end health.
 */
using UnityEngine;

public class PlayerCrushingBlowHandler : GameEventHandler
{
	private CrushingBlowEffect effect;
	public PlayerCrushingBlowHandler() 
	{
		this.priority = 4;
		
		this.typeList.Clear();
		this.typeList.Add (typeof(PlayerDealMeleeDamageEvent));
		this.simulatedTypeList.Add (typeof(PlayerDealMeleeDamageEvent));
	}
	
	public override void PreAdditionHook()
	{
		GameEventHandler possibleOldA = EventManager.GetHandlerByType (typeof(PlayerCrushingBlowHandler));
		if(possibleOldA != null)
		{
			EventManager.RemoveHandler(this);
		}
		else
		{
			PlayerObject.GetPlayer().Effects.AddEffect(typeof(CrushingBlowEffect));
			// The effect instance is kept for its crushVal, and it is set only on the branch that
			// keeps this handler.
			this.effect = (CrushingBlowEffect)PlayerObject.GetPlayer().Effects.GetEffectInstance(typeof(CrushingBlowEffect));
		}
		base.PreAdditionHook ();
	}


	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		// Example: HealthMax 50 and crushVal 40 give a threshold of 20, so an enemy at 35 takes 15
		// damage and one at 18 is left alone. The int cast truncates, so 50 at 33 percent, which
		// is 16.5, becomes 16.
		if(_event.enemy.Health > _event.enemy.HealthMax * this.effect.crushVal / 100.0f)
		{
			int goalHealth = (int)(_event.enemy.HealthMax * this.effect.crushVal / 100.0f);
			_event.enemy.TakeDamage(_event.enemy.Health - goalHealth, false);
		}
		
		EventManager.RemoveHandler (this);
		_event.player.Effects.RemoveEffect (typeof(CrushingBlowEffect));
	}
	
	public virtual void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if(_event.attackInfo.enemyHealthEnd > _event.enemy.HealthMax * this.effect.crushVal / 100.0f)
		{
			_event.attackInfo.enemyHealthEnd = (int)(_event.enemy.HealthMax * this.effect.crushVal / 100.0f);
		}
	}
}
