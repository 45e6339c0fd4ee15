/*
 * Illusion enemy using sprite 5133 with hue shift 0.63, weakening strikes, magic retaliation and
 * 50 physical resist.
 */
using UnityEngine;

public class IllusionNaga : EnemyBase
{
	public IllusionNaga(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_IllusionNaga");

		spriteNumber = 5133;
		hueShift = 0.63f;
		Effects.AddEffect(typeof(WeakenStrikeEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));

	}

}
