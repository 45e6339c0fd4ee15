/*
 * Defines a small variant that shares sprite 5125 with a lower hue shift. It has half health,
 * damage tied only to level, and three effects.
 */
using UnityEngine;

public class CaveSerpentSmall : EnemyBase
{
    public CaveSerpentSmall( int _level )
        : base( _level )
    {
        name = textManager.GetText( "EnemyName_CaveSerpentSmall" );
        spriteNumber = 5125;

        hueShift = 0.25f;

        Effects.AddEffect( typeof( FirstStrikeEffect ) );
        Effects.AddEffect( typeof( NoExperienceEffect ) );
        Effects.AddEffect( typeof( BloodlessEffect ) );
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The base maximum is halved and truncated, so 25 becomes 12, and Health is refilled.
        HealthMax = (int)( HealthMax * 0.5f );
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // This replaces the base result outright: at level 4 damage is 12, whatever
        // base.SetupDamage computed.
        Damage = level * 3;
    }
}
