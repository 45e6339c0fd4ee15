/*
 * Enemy whose name comes from the text table, with a fixed sprite and hue. It starts with
 * CurseStrike and MagicDamage effects.
 */
using UnityEngine;

public class SlimeBlob : EnemyBase
{
	public SlimeBlob(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_SlimeBlob");
		spriteNumber = 8193;
		hueShift = 0.58f;
		base.Effects.AddEffect(typeof(CurseStrikeEffect));
		base.Effects.AddEffect(typeof(MagicDamageEffect));
	}
}
