/*
 * Enemy that is cowardly and regenerates fast, with 1.4 times base health and 0.85 times base
 * damage, each truncated to an integer.
 */
using UnityEngine;

public class DesertTroll : EnemyBase {

	public DesertTroll(int _level)
		:base(_level)
	{
		name = textManager.GetText("EnemyName_DesertTroll");
		spriteNumber = 8194;
		Effects.AddEffect(typeof(CowardlyEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.4f);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// Truncating cast, e.g. 20 damage becomes 17.
		Damage = (int)(Damage * 0.85f);
	}
}
