/*
 * Defines a serpent enemy with a spawn effect tied to EasyBloodMageSerpentSmall, 1.6 times the
 * base health and 0.7 times the base damage, each truncated to int.
 */
using UnityEngine;

public class EasyBloodMageSerpent : EnemyBase
{
    public EasyBloodMageSerpent(int _level) : base(_level)
    {
        name            = textManager.GetText("EnemyName_BloodMageSerpent");
        spriteNumber    = 5125;
        hueShift        = 0.89f;
        Effects.AddEffectInstance(typeof(SpawnEffect), new SpawnEffect(Effects, typeof(EasyBloodMageSerpentSmall)));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // A base of 25 gives 40.
        HealthMax   = (int)(HealthMax * 1.6f);
        Health      = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 0.7f);
    }
}
