/*
 * Enemy with 65% of base health and a BerserkerEffect built with 0.5, plus one
 * DeathProtectionEffect per level.
 */
using UnityEngine;

public class DoomArmour : EnemyBase {

	public DoomArmour(int _level)
		:base(_level)
	{
		name = textManager.GetText("EnemyName_DoomArmour");
		spriteNumber = 8199;
		hueShift = 0.9f;
		// Level 3 makes three AddEffect calls; level 0 or below makes none.
		for (int i = 0; i < _level; i++)
		{
			effects.AddEffect(typeof(DeathProtectionEffect));
		}
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 0.65f);
		Health = HealthMax;
	}
}
