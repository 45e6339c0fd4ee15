/*
 * Ice troll enemy that is cowardly, deals magic damage and has 50 physical and 50 magic resist,
 * with its damage cut to 65%.
 */
using UnityEngine;

/// <summary>
/// IceTroll.
/// </summary>
public class IceTroll : EnemyBase
{
	public IceTroll(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_IceTroll");

		spriteNumber = 8194;
		hueShift = 0.5f;
		Effects.AddEffect(typeof(CowardlyEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 100));

	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// Scales the damage the base just set. For example 40 becomes 26, and the int cast drops
		// fractions, so 15 becomes 9.
		Damage = (int)(Damage * .65f);

	}

}
