/*
 * A golem boss like RockGardenBoss1, but it deals magic damage and has MagicResistEffect with
 * arguments 75 and 100 in place of physical resist. Health is scaled by the same 1.5 factor.
 */
using System;

[Serializable]
public class RockGardenBoss2 : EnemyBoss
{
	public RockGardenBoss2(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_RockGolem2");
		location = textManager.GetText("EnemyBossLocation_RockGolem2");
		name = textManager.GetText("EnemyBossName_RockGolem2");
		speech = textManager.GetText("EnemyBossSpeech_RockGolem2");
		spriteNumber = 8192;
		dropItem = new GolemHead();
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
