using UnityEngine;

/// <summary>
/// AXIOM: Data class. WARNING: MUST be able to create multiple copies of this class without breaking
/// </summary>
public class Shade : EnemyBase
{
	public Shade( int _level )
		:base( _level )
	{
		name = textManager.GetText( "EnemyName_Shade" );

		spriteNumber = 8198;
		// The hue is shifted by 0.5 on top of the base value.
		hueShift += 0.5f;

		Effects.AddEffect( typeof(UndeadEffect) );
		Effects.AddEffect( typeof(LifeStealEffect) );
		Effects.AddEffect( typeof(BlinkEffect) );
		// The physical resistance is 30 with a second value of 100. These are passed straight to
		// the effect.
		Effects.AddEffectInstance( typeof(PhysicalResistEffect), new PhysicalResistEffect( Effects, 30f, 100 ) );
	}

	protected override void SetupLife()
	{
		base.SetupLife();

		// The shade has three quarters of the base life, rounded down. A base of 30 becomes 22,
		// and it starts at full health.
		HealthMax = (int)(HealthMax * 0.75);
		Health = HealthMax;
	}

}
