/*
 * Defines the third puzzle's boss vampire with its own portrait, speech and location texts, hidden
 * from the codex.
 */
using UnityEngine;

public class GGPuzzleBoss03 : EnemyBoss {
	public  GGPuzzleBoss03(int _level) : base(_level)
	{
		showCodex = false;
		description = textManager.GetText("EnemyBossDescription_GGPuzzle");
		location = textManager.GetText("EnemyBossLocation_GGPuzzle");
		name = textManager.GetText("EnemyBossName_PuzzleVampire");
		speech = textManager.GetText("EnemyBossSpeech_PuzzleVampire");
		spriteName = "textures/Portraits/Monster/Vampire";
		spriteNumber = 22541;
		spriteFlip = true;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(LifeStealEffect));
		// Carries MagicDamageEffect where the first two puzzle bosses use MagicRetaliationEffect.
		Effects.AddEffect(typeof(MagicDamageEffect));
		
		// Added as a constructed instance, not by type alone, so that the 50.0f and 100 arguments
		// reach the effect.
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50.0f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();

        // Fixed at 50 after the base setup, replacing the level-derived value; Health is then set
        // to match so the boss starts full.
        HealthMax = 50;
        Health = HealthMax;
    }
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		damage = 118;
	}
}
