/*
 * Boss with localized boss texts and a zombie-head drop, marked undead, bloodless and
 * magic-damaging, plus a magic resist instance built from 25 and 100.
 */
using UnityEngine;

public class WaterSpiritBoss : EnemyBoss
{
    public WaterSpiritBoss(int _level) : base(_level)
    {

		description = textManager.GetText("EnemyBossDescription_WaterSpirit");
		location = textManager.GetText("EnemyBossLocation_WaterSpirit");
		name = textManager.GetText("EnemyBossName_WaterSpirit");
		speech = textManager.GetText("EnemyBossSpeech_WaterSpirit");

        spriteNumber = 5121;
        dropItem = new ZombieHead();
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
    }
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// Maximum health is scaled by 2.5 and truncated, then current health is refilled, so 30
		// becomes 75.
		HealthMax = (int)(HealthMax*2.5f);
		Health = HealthMax;
	}
}
