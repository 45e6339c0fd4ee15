/*
 * Defines an enemy that adapts to the player's class: the constructor adds effects, and
 * SetupDamage and SetupLife scale stats, each keyed on one class. Every check compares GetType()
 * for exact equality, so a subclass of a listed class matches nothing. An unlisted class gets only
 * the base setup.
 */
using UnityEngine;

public class Changeling01 : EnemyBase
{
    public Changeling01( int _level )
        : base( _level )
    {
        name = textManager.GetText( "EnemyName_Changeling" );
        spriteNumber = 8196;

        hueShift = 0.5f;

        if( GameManager.player.Class.GetType() == typeof( ClassFighter ) )
        {
            effects.AddEffect( typeof( DeathProtectionEffect ) );
        }

        if( GameManager.player.Class.GetType() == typeof( ClassWarlord ) )
        {
            // Adds one DeathProtectionEffect per level: level 3 adds three, and level 0 adds none.
            for( int i = 0; i < _level; i++ )
            {
                effects.AddEffect( typeof( DeathProtectionEffect ) );
            }
        }

        if( GameManager.player.Class.GetType() == typeof( ClassMonk ) )
        {
            effects.AddEffect( typeof( FastRegenEffect ) );
        }

        if( GameManager.player.Class.GetType() == typeof( ClassPaladin ) )
        {
            Effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( Effects, 50f, 100 ) );
        }

        if( GameManager.player.Class.GetType() == typeof( ClassRogue ) )
        {
            effects.AddEffect( typeof( FirstStrikeEffect ) );
        }

        if( GameManager.player.Class.GetType() == typeof( ClassAssassin ) )
        {
            effects.AddEffect( typeof( PoisonStrikeEffect ) );
        }

        if( GameManager.player.Class.GetType() == typeof( ClassWizard ) )
        {
            effects.AddEffect( typeof( MagicDamageEffect ) );
        }

        if( GameManager.player.Class.GetType() == typeof( ClassSorcerer ) )
        {
            effects.AddEffect( typeof( MagicRetaliationEffect ) );
        }

        if( GameManager.player.Class.GetType() == typeof( ClassBloodmage ) )
        {
            effects.AddEffect( typeof( BloodlessEffect ) );
        }
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        if( GameManager.player.Class.GetType() == typeof( ClassBerserker ) )
        {
            // The multiply is done in double and then truncated, so 20 becomes 27.
            Damage = (int)( Damage * 1.35 );
        }
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        if( GameManager.player.Class.GetType() == typeof( ClassPriest ) )
        {
            // 20 becomes 30, and Health is refilled to the new maximum.
            HealthMax = (int)( HealthMax * 1.5f );
            Health = HealthMax;
        }

        if( GameManager.player.Class.GetType() == typeof( ClassThief ) )
        {
            // 20 becomes 26, with Health refilled the same way.
            HealthMax = (int)( HealthMax * 1.3f );
            Health = HealthMax;
        }
    }
}
