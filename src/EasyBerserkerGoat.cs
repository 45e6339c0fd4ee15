/*
 * Defines a goat enemy with a magic resist effect built from 25f and 100 and three quarters of the
 * base health, truncated; a base of 30 gives 22.
 */
using UnityEngine;

public class EasyBerserkerGoat : EnemyBase
{
    public EasyBerserkerGoat(int _level) : base(_level)
    {
        name            = textManager.GetText("EnemyName_EasyBerserkerGoat");
        spriteNumber    = 5120;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
    }

    protected override void  SetupLife()
    {
        base.SetupLife();
        HealthMax   = (int)(HealthMax * 0.75f);
        Health      = HealthMax;
    }
}
