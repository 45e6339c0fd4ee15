/*
 * Vampire variant with its own name and no drop item. Its maximum health is tripled and it starts
 * at full health, and its damage is cut to 65 percent.
 */
using UnityEngine;

public class SirThrawn : Vampire
{
	public SirThrawn(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_SirThrawn");
		dropItem = null;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 0.65f);
	}
}
