/*
 * Final Taurog puzzle boss with its own text, a flipped human portrait and first strike, hidden
 * from the codex.
 */
using UnityEngine;

public class TaurogPuzzleBoss03 : EnemyBoss
{
	public TaurogPuzzleBoss03( int _level ) : base( _level )
	{
		showCodex = false;
		description = textManager.GetText( "EnemyBossDescription_TaurogPuzzle" );
		location = textManager.GetText( "EnemyBossLocation_TaurogPuzzle" );
		name = textManager.GetText( "EnemyBossName_TaurogPuzzle" );
		speech = textManager.GetText( "EnemyBossSpeech_TaurogPuzzle" );
		string race = "Human";
		spriteName = "textures/Portraits/" + race + "/Bloodmage";
		spriteNumber = 36874;
		spriteFlip = true;
		Effects.AddEffect( typeof ( FirstStrikeEffect ) );
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 10;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 999;
	}
}
