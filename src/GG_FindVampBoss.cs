/*
 * Defines a vampire boss hidden from the codex, with undead, life-steal and magic damage effects
 * and extra health.
 */
using UnityEngine;


public class GG_FindVampBoss : EnemyBoss
{
    public GG_FindVampBoss(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyName_GlowingGuardianBoss_Name");
        speech = textManager.GetText("EnemyName_GlowingGuardianBoss_Speech");
        spriteNumber = 5126;
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(LifeStealEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

	protected override void SetupLife()
	{
		base.SetupLife();

        // Scales the level-based value from base.SetupLife, so this must follow that call; a base
        // value of 30 becomes 120.
        HealthMax *= 4;
        Health = HealthMax;
    }
}
