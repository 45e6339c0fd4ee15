/*
 * The Druid boss: it uses Druid's sprite and hue, blinks, deals magic damage and carries a
 * PlantBoonEffect built with 10. It drops a DruidHead and has triple the base health.
 */
using UnityEngine;

public class DruidBoss : EnemyBoss {
	public DruidBoss(int _level) : base(_level) {
		description = textManager.GetText("EnemyBossDescription_Druid");
		location = textManager.GetText("EnemyBossLocation_Druid");
		name = textManager.GetText("EnemyBossName_Druid");
		speech = textManager.GetText("EnemyBossSpeech_Druid");
		spriteNumber = 5124;
		hueShift = 0.34f;
		dropItem = new DruidHead();
		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(PlantBoonEffect), new PlantBoonEffect(Effects, 10));
	}

	protected override void SetupLife() {
		base.SetupLife();
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
