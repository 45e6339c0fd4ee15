using UnityEngine;

/// <summary>
/// Tanky variant: 3.5 times health, 0.65 times damage, and no codex entry.
/// </summary>
public class EasyDragonSpawnBoss : EnemyBoss {
    public EasyDragonSpawnBoss(int _level) : base(_level){
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_EasyDragonSpawn" );
		speech = textManager.GetText("EnemyBossSpeech_EasyDragonSpawn");

		spriteNumber = 0x2000 + 5;
		dropItem = new DragonSpawnHead();
		Effects.AddEffect( typeof( MagicDamageEffect ) );
	}

	protected override void SetupLife() {
		base.SetupLife();
		//health set to 3.5 times health of regular
		HealthMax = (int)( HealthMax * 3.5f );
		Health = HealthMax;
	}

	protected override void SetupDamage() {
		base.SetupDamage();
		//damage set to 0.65 times damage of regular
		Damage = (int)( Damage * 0.65 );
	}
}
