/*
 * A boss version of the bandit with three strike effects and a BanditHead drop. Health is scaled
 * to 1.5 times and truncated, then Health is reset to it, so 101 becomes 151. Damage is cut to 70
 * percent, as for the plain bandit.
 */
using UnityEngine;

public class BanditBoss : EnemyBoss
{
	public BanditBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_Bandit");
		location = textManager.GetText("EnemyBossLocation_Bandit");
		name = textManager.GetText("EnemyBossName_Bandit");
		speech = textManager.GetText("EnemyBossSpeech_Bandit");
		spriteNumber = 5134;
        dropItem = new BanditHead();

        effects.AddEffect(typeof(ManaBurnStrikeEffect));
        effects.AddEffect(typeof(PoisonStrikeEffect));
        effects.AddEffect(typeof(CurseStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 1.5);
        Health = HealthMax;
    }

	protected override void SetupDamage()
	{
		base.SetupDamage();

        Damage = (int)(Damage * 0.7);
	}
}
