/*
 * A golem boss that drops a GolemHead and has PhysicalResistEffect with arguments 75 and 100. Its
 * health is 1.5 times the base value, truncated, and it starts at full health.
 */
using System;

[Serializable]
public class RockGardenBoss1 : EnemyBoss
{
	public RockGardenBoss1(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_RockGolem1");
		location = textManager.GetText("EnemyBossLocation_RockGolem1");
		name = textManager.GetText("EnemyBossName_RockGolem1");
		speech = textManager.GetText("EnemyBossSpeech_RockGolem1");
		spriteNumber = 8192;
		dropItem = new GolemHead();
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
