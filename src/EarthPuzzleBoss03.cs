/*
 * Earth puzzle boss hidden from the codex, with localized description, location, name and speech,
 * a flipped portrait, 38 health and 24 damage.
 */
using UnityEngine;

public class EarthPuzzleBoss03 : EnemyBoss
{
	public EarthPuzzleBoss03(int _level) : base(_level)
	{
		showCodex = false;
		description = textManager.GetText("EnemyBossDescription_EarthPuzzle");
		location = textManager.GetText("EnemyBossLocation_EarthPuzzle");
		name = textManager.GetText("EnemyBossName_EarthPuzzle");
		speech = textManager.GetText("EnemyBossSpeech_EarthPuzzle");
		string race = "Dwarf";
		// Builds the portrait path from the race folder, here textures/Portraits/Dwarf/Tinker.
		spriteName = "textures/Portraits/" + race + "/Tinker";
		spriteNumber = 39949;
		spriteFlip = true;
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 38;
		// Starts full, at 38, after the base setup's values are replaced.
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 24;
	}
}
