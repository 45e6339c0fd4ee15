/*
 * Heals an enemy on each RevealEvent flagged regenEnemy. Burning, fast regeneration and poison
 * stacks adjust the amount first. It then queues events that record the regeneration lost and
 * animate the heal.
 */
using UnityEngine;

public class EnemyRegenHandler : GameEventHandler
{
	private EnemyBase enemy;

	public EnemyRegenHandler( EnemyBase _enemy ) : base( 1 )
	{
		typeList.Add( typeof( RevealEvent ) );
		enemy = _enemy;
	}

	public virtual void ProcessGameEvent( RevealEvent _event )
	{
		if ( !_event.regenEnemy )
			return;

		int regenLoss = 0;
		int bonusDamage = 0;
		
		if ( enemy.Effects.CheckEffect( typeof( BurningEffect ) ) )
		{
			bonusDamage = 1;
			regenLoss ++;
			
			EventManager.AddEvent( new AnimEnemyBurnEvent( enemy, new GridPos( enemy.GridPosX, enemy.GridPosY ), false, 0 ) );
		}
		
		// Worked example: Level 4, burning, FastRegen, 3 poison stacks and health 10 of 20. The
		// amount starts at 3, then doubles to 6 with regenLoss 2. Poison takes 3, leaving amount 3
		// and regenLoss 5.
		int amount = enemy.Level - bonusDamage;

		if ( enemy.Effects.CheckEffect( typeof( FastRegenEffect ) ) )
		{
			amount += amount;
			regenLoss *= 2;
		}
		
		if ( enemy.Effects.CheckEffect( typeof( PoisonStackEnemyEffect ) ) && _event.regenEnemy )
		{
			PoisonStackEnemyEffect poisonEffect = (PoisonStackEnemyEffect)enemy.Effects.GetEffectInstance( typeof( PoisonStackEnemyEffect ) );
			int poisonAmount = Mathf.Min( poisonEffect.poisonStacks, amount );
			amount = amount - poisonAmount;
			regenLoss += poisonAmount;
			
			// Consumes only the stacks actually spent, passed as a new effect instance holding
			// poisonAmount.
			enemy.Effects.RemoveEffectInstance( typeof( PoisonStackEnemyEffect ), new PoisonStackEnemyEffect( enemy.Effects, poisonAmount, enemy ) );
			EventManager.AddEvent( new AnimEnemyHealthRegenEvent( enemy, new GridPos( enemy.GridPosX, enemy.GridPosY ), poisonAmount, true, 0.0f ) );
		}

		if ( enemy.Health < enemy.HealthMax && _event.regenEnemy )
		{
			// Computed before healing so the animation shows at most the missing health, not the
			// full amount.
			int fakeAmount = Mathf.Min( amount, enemy.HealthMax - enemy.Health );
			
			//Add health back to enemy.
			enemy.AddHealth( amount );

			//Lose some regening not accounted by account-addhealth.
			regenLoss = Mathf.Min( regenLoss, enemy.HealthMax - enemy.Health );
			EventManager.AddEvent( new RecordEnemyRegenLossEvent( enemy, regenLoss ) );
			EventManager.AddEvent( new AnimEnemyHealthRegenEvent( enemy, new GridPos( enemy.GridPosX, enemy.GridPosY ), fakeAmount, false, 0.0f ) );
		}
	}
}
