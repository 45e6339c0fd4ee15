/*
 * Defines a boss that borrows the BronzeSorcerer description and location texts, drops a
 * GooBlobHead, is hue-shifted by 0.30 and carries a PhysicalResistEffect built with 50 and 100.
 */
using UnityEngine;

public class EasyGooBlobBoss : EnemyBoss {
	public EasyGooBlobBoss( int _level ) : base( _level ) {
		description = textManager.GetText( "EnemyBossDescription_BronzeSorcerer" );
		location = textManager.GetText( "EnemyBossLocation_BronzeSorcerer" );
		name = textManager.GetText( "EnemyBossName_EasyGooBlob" );
		speech = textManager.GetText( "EnemyBossSpeech_EasyGooBlob" );
		spriteNumber = 0x2000 + 1;
		dropItem = new GooBlobHead();
		hueShift = 0.30f;
		Effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( Effects, 50, 100 ) );
	}

	protected override void SetupLife() {
		base.SetupLife();
		//health set to 2 times health of regular
		HealthMax = (int)( HealthMax * 2.0f );
		// Refilled after doubling, so a HealthMax of 40 becomes 80 and the boss starts at 80.
		Health = HealthMax;
	}
}
