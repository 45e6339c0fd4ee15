/*
 * Enemy that drops a SensationStoneItem, has seven stacked DeathProtectionEffect, two fifths of
 * base health and damage fixed at 50.
 */
using UnityEngine;

public class SeaWarrior : EnemyBase
{
	public SeaWarrior(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_SeaWarrior");
		dropItem = new SensationStoneItem();
		spriteNumber = 5134;
		hueShift = 0.5f;
		for (int i = 0; i < 7; i++)
		{
			effects.AddEffect(typeof(DeathProtectionEffect));
		}
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Two fifths of the base maximum, truncated. For example, 100 gives 40 and 101 gives 40.4,
		// which becomes 40.
		HealthMax = (int)(HealthMax * 2f / 5f);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 50;
	}
}
