/*
 * Enemy with MagicDamageEffect and a 0.25 hue shift. Its health is raised to 1.5 times the base
 * and refilled, and its truncated damage drops, for example, from 10 to 6.
 */
using UnityEngine;

public class EasyMonkMeat : EnemyBase {
	public EasyMonkMeat( int _level ) : base( _level ) {
		name = textManager.GetText( "EnemyName_EasyMonkMeat" );
		spriteNumber = 0x1400 + 0x02;
		hueShift = 0.25f;
		Effects.AddEffect( typeof( MagicDamageEffect ) );
	}

	protected override void SetupLife() {
		base.SetupLife();
		HealthMax = (int)( HealthMax * 1.5f );
		Health = HealthMax;
	}

	protected override void SetupDamage() {
		base.SetupDamage();
		//damage set to 0.65 times damage of regular
		Damage = (int)( Damage * 0.65f );
	}
}
