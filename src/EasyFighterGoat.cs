/*
 * Goat enemy whose health is cut to 90% of the base value and refilled; for example, a HealthMax
 * of 25 becomes (int)22.5 = 22.
 */
using UnityEngine;

public class EasyFighterGoat : EnemyBase {
	public EasyFighterGoat( int _level ) : base( _level ) {
		name = textManager.GetText("EnemyName_Goat");
		spriteNumber = 0x1400;
	}

	protected override void SetupLife() {
		base.SetupLife();
		HealthMax = (int)( HealthMax * 0.9f );
		Health = HealthMax;
	}
}
