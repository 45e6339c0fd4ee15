/*
 * The physical counterpart of the banker boss, carrying a PhysicalResistEffect built with 35 and
 * 100 and its own description, location and speech texts. Damage is cut to 65 percent and health
 * raised to 3.5 times, both truncated. For example, damage 50 becomes 32 and health 150 becomes
 * 525.
 */
using UnityEngine;

public class BankerBoss02 : EnemyBoss
{
    public BankerBoss02(int _level)
        : base(_level)
    {
        codexName = textManager.GetText("EnemyBossName_Banker_codex1");
        description = textManager.GetText("EnemyBossDescription_Banker02");
        location = textManager.GetText("EnemyBossLocation_Banker02");
        name = textManager.GetText("EnemyBossName_Banker");
        speech = textManager.GetText("EnemyBossSpeech_Banker02");
        spriteNumber = 5126;
        PhysicalResistEffect effect01 = new PhysicalResistEffect(effects, 35f, 100); //35% damage reduction for the first X hits
        effects.AddEffectInstance(typeof(PhysicalResistEffect), effect01);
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
