/*
 * Defines a boss that uses the troll sprite with a hue shift, drops nothing, and carries magic and
 * physical resist effects built with 75f and 75; its stat overrides scale the base results after
 * they are computed.
 */
using UnityEngine;

public class EasyAssassinBoss : EnemyBoss
{
    public EasyAssassinBoss(int _level) : base(_level)
    {
        description     = textManager.GetText("EnemyBossDescription_BronzeAssassin");
        location        = textManager.GetText("EnemyBossLocation_BronzeAssassin");
        name            = textManager.GetText("EnemyBossName_EasyTroll");
        speech          = textManager.GetText("EnemyBossSpeech_EasyTroll");
        spriteNumber    = 8194; // Troll
        hueShift        = 0.5f;
        dropItem        = null;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75f, 75));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75f, 75));
    }

    protected override void  SetupLife()
    {
        base.SetupLife();
        HealthMax   = (int)(HealthMax * 10f);
        // Health is reset to the raised maximum so the boss starts full; a base maximum of 40
        // becomes 400.
        Health      = HealthMax;
    }

    protected override void  SetupDamage()
    {
        base.SetupDamage();
        Damage = Damage * 3;
    }

}
