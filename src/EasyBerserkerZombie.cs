/*
 * Defines an undead, bloodless zombie enemy with one and a half times the base health, truncated
 * to int; a base of 15 gives 22.
 */
using UnityEngine;

public class EasyBerserkerZombie : EnemyBase
{
    public EasyBerserkerZombie(int _level) : base(_level)
    {
        name            = textManager.GetText("EnemyName_EasyBerserkerZombie");
        spriteNumber    = 5121;
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    protected override void  SetupLife()
    {
        base.SetupLife();
        HealthMax   = (int)(HealthMax * 1.5);
        Health      = HealthMax;
    }

}
