/*
 * Enemy with a hue-shifted sprite that starts with a physical resistance effect built with 50 and
 * 100, plus magic retaliation and no-experience effects.
 */
using UnityEngine;

public class EarthmotherGuardian : EnemyBase
{
	public EarthmotherGuardian(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_EarthmotherGuardian");
		spriteNumber = 5124;
		hueShift = 0.34f;
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
		Effects.AddEffect(typeof(NoExperienceEffect));
		
	}
}
