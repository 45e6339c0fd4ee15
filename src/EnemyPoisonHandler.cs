/*
 * Replaces an enemy's regeneration with a poison state that stops normal healing. The constructor
 * keeps the enemy's previous regen handler. PreAdditionHook takes that handler out of the
 * EventManager and marks the enemy poisoned. RemovePoisonHandler reverses the swap when player
 * melee or spell damage, a cure event, or a full heal under fast regen ends the poison.
 */
using UnityEngine;

public class EnemyPoisonHandler : EnemyRegenHandler
{
	protected GameEventHandler oldRegenHandler;
	private EnemyBase enemy;

	public EnemyPoisonHandler( EnemyBase _enemy, GameEventHandler _oldRegenHandler ) : base( _enemy )
	{
		typeList.Add( typeof( PlayerDealMeleeDamageEvent ) );
		typeList.Add( typeof( PlayerDealSpellDamageEvent ) );
		typeList.Add( typeof( EnemyPoisonCureEvent ) );
		typeList.Add( typeof( EnemyDeathEvent ) );
		oldRegenHandler = _oldRegenHandler;
		enemy = _enemy;
	}

	public GameEventHandler OldRegenHandler
	{
		get { return oldRegenHandler; }
		set { oldRegenHandler = value; }
	}

	public override void PreAdditionHook()
	{
		// If the enemy is already poisoned, it keeps its first poison handler and this new one
		// withdraws itself, so poison does not stack. The check compares exact types, so a
		// subclass of this handler would not match.
		if ( oldRegenHandler != null && oldRegenHandler.GetType() == typeof( EnemyPoisonHandler ) )
		{
			EventManager.RemoveHandler( this );
		}
		else
		{
			if ( oldRegenHandler != null )
			{
				//Remove old regen handler.
				EventManager.RemoveHandler( oldRegenHandler );
			}
			
			enemy.RegenHandler = this;
			EventManager.AddEvent( new AnimPoisonEvent( new GridPos( enemy.GridPosX, enemy.GridPosY ), 0 ) );
			enemy.Effects.AddEffect( typeof( PoisonEnemyEffect ) );
			base.PreAdditionHook();
		}
	}

	public virtual void ProcessGameEvent( PlayerDealMeleeDamageEvent _event )
	{
		RemovePoisonHandler();
	}
	
	public virtual void ProcessGameEvent( PlayerDealSpellDamageEvent _event )
	{
		RemovePoisonHandler();
	}

	public virtual void ProcessGameEvent( EnemyPoisonCureEvent _event )
	{
		RemovePoisonHandler();
	}

	public override void ProcessGameEvent( RevealEvent _event )
	{
		int bonusDamage = 0;

		if ( enemy.Effects.CheckEffect( typeof( BurningEffect ) ) )
		{
			bonusDamage = 1;
		}

		// While poisoned, only an enemy with FastRegenEffect heals, and the base regeneration does
		// not run. Burning lowers the heal by one, so a Level 5 burning enemy heals 4. Reaching
		// full health lifts the poison.
		if ( enemy.Health < enemy.HealthMax && _event.regenEnemy && enemy.Effects.CheckEffect( typeof( FastRegenEffect ) ) )
		{
			//Add health back to enemy.
			enemy.AddHealth( enemy.Level - bonusDamage );

			if ( enemy.Health >= enemy.HealthMax )
			{
				RemovePoisonHandler();
			}
		}		
	}

	public void RemovePoisonHandler()
	{
		EventManager.RemoveHandler( this );
		enemy.Effects.RemoveEffect( typeof( PoisonEnemyEffect ) );
		// Cleared first so the enemy is left with no regen handler when none was saved.
		enemy.RegenHandler = null;
		
		if ( oldRegenHandler != null )
		{
			EventManager.AddHandler( oldRegenHandler );
			enemy.RegenHandler = oldRegenHandler;
		}
	}
}
