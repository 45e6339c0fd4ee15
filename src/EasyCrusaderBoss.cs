/*
 * Defines a boss that reuses the Ratling boss texts and carries FirstStrikeEffect, FastRegenEffect
 * and MagicRetaliationEffect, with fixed stats instead of level-based ones.
 */
using UnityEngine;

public class EasyCrusaderBoss : EnemyBoss {
	public EasyCrusaderBoss( int _level ) : base( _level ) {
		description = textManager.GetText( "EnemyBossDescription_Ratling" );
		location = textManager.GetText( "EnemyBossLocation_Ratling" );
		name = textManager.GetText( "EnemyBossName_Ratling" );
		speech = textManager.GetText( "EnemyBossSpeech_Ratling" );
		spriteNumber = 0x2000 + 9;
		dropItem = null;
		Effects.AddEffect( typeof( FirstStrikeEffect ) );
		Effects.AddEffect( typeof( FastRegenEffect ) );
		Effects.AddEffect( typeof( MagicRetaliationEffect ) );
	}

	protected override void SetupDamage() {
		base.SetupDamage();
		// base.SetupDamage runs first, so its level-scaled value is overwritten with a flat 999.
		damage = 999;
	}

	protected override void SetupLife() {
		base.SetupLife();
		// Life is fixed the same way after the base setup, and the boss starts at full health.
		HealthMax = 100;
		Health = 100;
	}
}
