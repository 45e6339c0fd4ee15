/*
 * The regular berserker enemy. It carries a BerserkerEffect of 0.5, keeps the base health and
 * damage, and has its health reset to full after setup.
 */
using UnityEngine;

public class BerserkerEnemy : EnemyBase
{
    public BerserkerEnemy(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Berserker");
        spriteNumber = 5134;
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = HealthMax * 1;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = Damage * 1;
    }
}
