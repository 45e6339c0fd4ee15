/*
 * Defines the second puzzle's vampire boss, matching GGPuzzleBoss01 in effects and 10 health but
 * dealing 25 damage.
 */
using UnityEngine;

public class GGPuzzleBoss02 : EnemyBoss
{
	public GGPuzzleBoss02(int _level) : base(_level)
	{
		showCodex = false;
		name = textManager.GetText("EnemyBossName_Vampire");
        spriteNumber = 5126;
		Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(LifeStealEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();

        HealthMax = 10;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        // Assigned after base.SetupDamage, so this fixed 25 replaces whatever the level gave.
        damage = 25;
    }
}
