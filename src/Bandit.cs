/*
 * An enemy with a curse strike whose damage is cut to 70 percent and truncated, so 25 becomes 17.
 */
using UnityEngine;

public class Bandit : EnemyBase
{
    public Bandit(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Bandit");
        spriteNumber = 5134;
        effects.AddEffect(typeof(CurseStrikeEffect));
    }

	protected override void SetupDamage()
	{
		base.SetupDamage();

        Damage = (int)(Damage * 0.7);
	}
}
