/*
 * Golem boss, hidden from the codex, spawned by the first two Earth puzzle dungeons; its setup
 * overrides replace the base values with 11 health and 21 damage.
 */
using UnityEngine;

public class EarthPuzzleBoss01 : EnemyBoss
{
	public EarthPuzzleBoss01(int _level) : base(_level)
	{
		showCodex = false;
		name = textManager.GetText("EnemyBossName_Golem");
		spriteNumber = 8192;

	}
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 11;
		// Health is refilled to the new maximum so the boss starts at 11, not at the base setup's
		// value.
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 21;
	}
}
