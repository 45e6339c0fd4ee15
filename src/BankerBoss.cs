/*
 * A tanky boss carrying a MagicResistEffect built with 35 and 100. Its damage drops to 65 percent
 * and its health rises to 3.5 times, both truncated. For example, damage 30 becomes 19 and health
 * 200 becomes 700, with Health reset to the new maximum.
 */
using UnityEngine;

public class BankerBoss : EnemyBoss
{
    public BankerBoss(int _level)
        : base(_level)
    {
        codexName = textManager.GetText("EnemyBossName_Banker_codex2");
        description = textManager.GetText("EnemyBossDescription_Banker");
        location = textManager.GetText("EnemyBossLocation_Banker");
        name = textManager.GetText("EnemyBossName_Banker");
        speech = textManager.GetText("EnemyBossSpeech_Banker");
        spriteNumber = 5126;
        MagicResistEffect effect01 = new MagicResistEffect(effects, 35f, 100); //35% damage reduction for the first X hits
        effects.AddEffectInstance(typeof(MagicResistEffect), effect01);
    }

	protected override void SetupDamage()
	{
        base.SetupDamage();

        Damage = (int)(Damage * 0.65f); //65% their power
	}

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 3.5f); //increase health again
        Health = HealthMax;
    }
}
