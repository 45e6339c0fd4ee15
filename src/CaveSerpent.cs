/*
 * Defines a tougher enemy that hits less hard, carrying PoisonStrikeEffect and a SpawnEffect built
 * with the CaveSerpentSmall type.
 */
using UnityEngine;

public class CaveSerpent : EnemyBase
{
    public CaveSerpent( int _level )
        : base( _level )
    {
        name = textManager.GetText( "EnemyName_CaveSerpent" );
        spriteNumber = 5125;

        hueShift = 0.5f;

        Effects.AddEffect( typeof( PoisonStrikeEffect ) );
        Effects.AddEffectInstance( typeof( SpawnEffect ), new SpawnEffect( Effects, typeof( CaveSerpentSmall ) ) );
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The base maximum is scaled by 1.6 and truncated, so 25 becomes 40. Health is then
        // refilled to match.
        HealthMax = (int)( HealthMax * 1.6f );
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // The base damage is scaled by 0.7 and truncated, so 10 becomes 7.
        Damage = (int)( Damage * 0.7f );
    }
}
