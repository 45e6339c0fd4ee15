/*
 * The Dragon Spawn boss: it deals magic damage and drops a DragonSpawnHead, and its death lets
 * DragonIsleHandler open the boss stairs.
 */
using UnityEngine;

public class DragonSpawnBoss : EnemyBoss {
	public DragonSpawnBoss(int _level) : base(_level) {
		description = textManager.GetText("EnemyBossDescription_DragonSpawn");
		location = textManager.GetText("EnemyBossLocation_DragonSpawn");
		name = textManager.GetText("EnemyBossName_DragonSpawn");
		speech = textManager.GetText("EnemyBossSpeech_DragonSpawn");
		spriteNumber = 8197;
		dropItem = new DragonSpawnHead();
		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife() {
		base.SetupLife();
		// Triples health, then refills Health to the new maximum.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
