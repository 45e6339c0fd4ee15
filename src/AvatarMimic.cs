/*
 * Enemy sharing the avatar sprite whose hue, resistance, extra effects, health and damage are all
 * randomized at creation.
 */
using System;


using UnityEngine;

public class AvatarMimic : EnemyBase
{
    public AvatarMimic(int _level) : base(_level)
    {        
        name = textManager.GetText("EnemyBossName_AvatarMimic");        
        spriteNumber = 8199;
        // Float Random.Range here puts the hue shift between 0.75 and 1.25.
        hueShift = UnityEngine.Random.Range(0.0f, 0.5f) + 0.75f;
        // Integer Random.Range excludes its upper bound, so r is 0 or 1 and exactly one of the two
        // resist effects, built with 50, is added.
        int r = UnityEngine.Random.Range(0, 2);
        switch (r)
        {
            case 0:
                Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
                break;
            case 1:
                Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 100));
                break;            
        }
        // Each of the next two effects is added independently with a one-in-two chance.
        r = UnityEngine.Random.Range(0, 2);
        if (r == 0)
        {
            Effects.AddEffect(typeof(MagicDamageEffect));
        }
        r = UnityEngine.Random.Range(0, 2);
        if (r == 0)
        {
            Effects.AddEffect(typeof(BloodlessEffect));
        }        
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Max health is scaled by a float from 0.5 to 1.5 and truncated, e.g. 30 times 1.37 gives
        // 41; health is then reset to it.
        HealthMax = (int)(HealthMax * UnityEngine.Random.Range(0.5f, 1.5f));
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Damage gets its own independent scale in the same range, also truncated.
        Damage = (int)(Damage * UnityEngine.Random.Range(0.5f, 1.5f));
    }
}
