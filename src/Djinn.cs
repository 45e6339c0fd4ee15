/*
 * Enemy with magic damage and retaliation effects and 1.1 times base health, truncated: 95 becomes
 * 104.
 */
using UnityEngine;

public class Djinn : EnemyBase {

	public Djinn(int _level)
		:base(_level)
	{
		name = textManager.GetText("EnemyName_Djinn");
		spriteNumber = 8195;
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.1);
		Health = HealthMax;
	}
}
