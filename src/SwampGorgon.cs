/*
 * Gorgon enemy with a localized name, a fixed sprite, first-strike and death-gaze strike effects,
 * and reduced health.
 */
using System.Xml.Serialization;
using UnityEngine;

public class SwampGorgon : EnemyBase
{
	public SwampGorgon(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Gorgon");
		spriteNumber = 5132;
		effects.AddEffect (typeof(FirstStrikeEffect));
		effects.AddEffectInstance (typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect (effects, 1.0f));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Truncating cast: 55 becomes 49, and Health refills to the new maximum.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}
}
