/*
 * Defines the serpent boss with localized text, a serpent head as loot, a poison strike effect and
 * twice the base maximum health.
 */
using UnityEngine;

public class SerpentBoss : EnemyBoss
{
	public SerpentBoss( int _level )
		:base( _level )
	{
		// set specific boss text
		description = textManager.GetText( "EnemyBossDescription_Serpent" );
		location = textManager.GetText( "EnemyBossLocation_Serpent" );
		name = textManager.GetText( "EnemyBossName_Serpent" );
		speech = textManager.GetText( "EnemyBossSpeech_Serpent" );

		spriteNumber = 5125;

		// set up loot
		dropItem = new SerpentHead();

		Effects.AddEffect( typeof(PoisonStrikeEffect) );
	}

	protected override void SetupLife()
	{
		base.SetupLife();

		// Health is then reset to the new maximum. For example, a base maximum of 40 becomes 80,
		// with Health also 80.
		HealthMax = HealthMax * 2;
		Health = HealthMax;
	}
}
