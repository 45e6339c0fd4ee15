/*
 * Defines the first puzzle's vampire boss: an undead, life-stealing, magic-retaliating enemy
 * hidden from the codex, with fixed stats.
 */
using UnityEngine;

public class GGPuzzleBoss01 : EnemyBoss {
	
	public GGPuzzleBoss01(int _level) : base(_level)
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
        // Set after base.SetupLife so the level-based value is replaced; Health then starts full
        // at 10.
        HealthMax = 10;
        Health = HealthMax;
	}

    protected override void SetupDamage()
    {
        base.SetupDamage();

        damage = 21;
    }
}
