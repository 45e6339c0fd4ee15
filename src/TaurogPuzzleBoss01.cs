/*
 * Puzzle warlock boss with magic damage, hidden from the codex.
 */
using UnityEngine;

public class TaurogPuzzleBoss01 : EnemyBoss
{
	public TaurogPuzzleBoss01( int _level ) : base( _level )
	{
		showCodex = false;
		name = textManager.GetText( "EnemyBossName_Warlock" );
		spriteNumber = 5124;
		Effects.AddEffect( typeof ( MagicDamageEffect ) );
	}

	protected override void SetupLife()
	{
		// The base setup runs first, so health 20 and damage 3 override its values.
		base.SetupLife();
		HealthMax = 20;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 3;
	}
}
