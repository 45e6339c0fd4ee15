/*
 * Defines the creature that SilverWarlordHandler spawns in place of slain enemies: undead,
 * bloodless, striking first and granting no experience, with health of five per level and a fixed
 * damage value that overrides whatever the base computed.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// Goat that slain enemies turn into in the silver warlord dungeon.
/// </summary>
public class SilverWarlordGoat : EnemyBase
{
    public SilverWarlordGoat(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_PoisonZombie");

        spriteNumber = 5120;
        hueShift = 0.75f;

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // The base maximum is discarded; level 4 gives 20 health.
        HealthMax = 5 * level;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        Damage = 999;
    }
}
