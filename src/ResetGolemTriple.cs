/*
 * An enemy with a localized boss name, a fixed sprite and hue shift, and a PacifistEffect tied to
 * a talk event. Health and damage are fixed values.
 */
using System;

[Serializable]
public class ResetGolemTriple : EnemyBase
{
	public ResetGolemTriple(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_TripleQuest203_2");
		spriteNumber = 8192;
		hueShift = 0.5f;
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new TripleDungeonTalkEvent_Q101()));
	}

	protected override void SetupLife()
	{
		// The base setup runs first, and then the fixed 456 replaces its health regardless of
		// level.
		base.SetupLife();
		HealthMax = 456;
		Health = 456;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 123;
	}
}
