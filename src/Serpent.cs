using UnityEngine;

/// <summary>
/// AXIOM: Data class. WARNING: MUST be able to create multiple copies of this class without breaking
/// </summary>
public class Serpent : EnemyBase
{
	public Serpent( int _level )
		:base( _level )
	{
		name = textManager.GetText( "EnemyName_Serpent" );

		spriteNumber = 5125;

		// Each serpent strikes with poison.
		Effects.AddEffect( typeof(PoisonStrikeEffect) );
	}
}
