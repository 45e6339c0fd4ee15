/*
 * Defines the small serpent with a lighter hue, no experience on kill and half the base health.
 */
using UnityEngine;

public class EasyBloodMageSerpentSmall : EnemyBase
{
    public EasyBloodMageSerpentSmall(int _level) : base(_level)
    {
        name            = textManager.GetText("EnemyName_BloodMageSerpentSmall");
        spriteNumber    = 5125;
        hueShift        = 0.8f;
        Effects.AddEffect(typeof(NoExperienceEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax   = (int)(HealthMax * 0.5f);
        Health      = HealthMax;
    }

    protected override void  SetupDamage()
    {
        base.SetupDamage();
        // Replaces the base damage outright with three per level, so level 4 gives 12.
        Damage = level * 3;
    }
}
