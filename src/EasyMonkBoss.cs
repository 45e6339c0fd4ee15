using UnityEngine;

/// <summary>
/// Boss that runs at half health; its handler removes it rather than letting it die.
/// </summary>
public class EasyMonkBoss : EnemyBoss {
	public EasyMonkBoss(int _level) : base(_level) {
		description = textManager.GetText( "EnemyBossDescription_BronzeMonk" );
		location = textManager.GetText( "EnemyBossLocation_BronzeMonk" );
		name = textManager.GetText( "EnemyBossName_EasyMonk" );
		speech = textManager.GetText( "EnemyBossSpeech_EasyMonk" );
		spriteNumber = 0x1400 + 0x02;
		dropItem = new MeatManHead();
	}

	protected override void SetupLife() {
		base.SetupLife();
		//health set to 5 times health of regular
		HealthMax = (int)( HealthMax * 5.0f );
		Health = HealthMax;
	}

	protected override void SetupDamage() {
		base.SetupDamage();
		//damage set to 0.65 times damage of regular
		Damage = (int)( Damage * 0.65f );
	}
}
