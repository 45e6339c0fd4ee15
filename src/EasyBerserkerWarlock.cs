/*
 * Defines a warlock enemy that deals magic damage at 1.35 times the base, truncated; a base of 20
 * gives 27.
 */
using UnityEngine;

public class EasyBerserkerWarlock : EnemyBase
{
    public EasyBerserkerWarlock(int _level) : base(_level)
    {
        name            = textManager.GetText("EnemyName_EasyBerserkerWarlock");
        spriteNumber    = 5124;
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    protected override void  SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 1.35);
    }

}
