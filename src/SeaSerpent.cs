/*
 * Enemy whose health max is fixed at 999 and damage at 10 after base setup. It carries
 * NoExperienceEffect, BloodlessEffect and BlinkEffect.
 */
using UnityEngine;

public class SeaSerpent : EnemyBase
{
	public SeaSerpent(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_SeaSerpent");
		spriteNumber = 5125;
		hueShift = 0.75f;
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(BlinkEffect));
	}

	/// <summary>
	/// Base setup runs first, then its health is replaced and the enemy starts at full health.
	/// </summary>
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 999;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 10;
	}
}
