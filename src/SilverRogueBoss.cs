/// <summary>
/// A boss that uses an orc fighter portrait, flipped, with first-strike and curse-strike effects.
/// Its description and location texts use the GoldRogue keys. Damage rises by half and maximum
/// health by two and a half times, each truncated: bases of 10 and 30 give 15 and 75.
/// </summary>
public class SilverRogueBoss : EnemyBoss
{
	public SilverRogueBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldRogue");
		location = textManager.GetText("EnemyBossLocation_GoldRogue");
		name = textManager.GetText("EnemyBossName_SilverRogue");
		speech = textManager.GetText("EnemyBossSpeech_SilverRogue");
		spriteName = "textures/Portraits/Orc/Fighter";
		spriteNumber = 38912;
		spriteFlip = true;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupDamage() 
	{
		base.SetupDamage();
		Damage = (int)(Damage * 1.5);
	}

	protected override void SetupLife() 
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
