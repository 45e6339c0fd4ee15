/*
 * A boss that deals magic damage, carries a DeathGazeStrikeEffect with parameter 0.5 and drops a
 * GorgonHead. Its health is raised above the base value.
 */
using System;

[Serializable]
public class RevenantGorgonBoss : EnemyBoss
{
	public RevenantGorgonBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_RevenantGorgon");
		location = textManager.GetText("EnemyBossLocation_RevenantGorgon");
		name = textManager.GetText("EnemyBossName_RevenantGorgon");
		speech = textManager.GetText("EnemyBossSpeech_RevenantGorgon");
		spriteNumber = 5132;
		hueShift = 0.75f;
		dropItem = new GorgonHead();
		Effects.AddEffect(typeof(MagicDamageEffect));
		effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 0.5f));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so a base HealthMax of 301 becomes 451. Health is then reset to that
		// full value.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
