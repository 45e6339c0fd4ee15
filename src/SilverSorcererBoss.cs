/// <summary>
/// A two-stage boss. The first stage hits for a fixed 999 at half its base health and has 33
/// death-protection effects. It also has a revive effect whose spawn event creates the second stage
/// at level 10. The second stage keeps full base health, the same damage and protections, no
/// revive, and holds the blue bead drop.
/// </summary>
public class SilverSorcererBoss : EnemyBoss
{
	public SilverSorcererBoss(int _level) : base(_level)
	{
		codexName = textManager.GetText("EnemyBossName_SilverSorcerer_codex1");
		description = textManager.GetText("EnemyBossDescription_GoldSorcerer");
		location = textManager.GetText("EnemyBossLocation_GoldSorcerer");
		name = textManager.GetText("EnemyBossName_SilverSorcerer");
		speech = textManager.GetText("EnemyBossSpeech_SilverSorcerer");
		spriteNumber = 8199;

		Effects.AddEffect(typeof(MagicDamageEffect));

		for (int i = 0; i < 33; i++)
		{
			effects.AddEffect(typeof(DeathProtectionEffect));
		}
		// The spawn event for the second stage has a null grid and a default position.
		Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, new EnemySpawnEvent(typeof(SilverSorcererBoss02), 10, null, new GridPos())));
	}

	protected override void SetupDamage() 
	{
		base.SetupDamage();
		Damage = 999;
	}

	protected override void SetupLife() 
	{
		base.SetupLife();
		// Multiplied as a double and then truncated: a base of 45 gives 22.
		HealthMax = (int)(HealthMax * 0.5);
		Health = HealthMax;
	}
}

/// <summary>
/// Final stage: it has no revive effect, and SetupLife is not overridden, so its health stays at
/// the base value.
/// </summary>
public class SilverSorcererBoss02 : EnemyBoss
{
	public SilverSorcererBoss02(int _level) : base(_level)
	{
		codexName = textManager.GetText("EnemyBossName_SilverSorcerer_codex2");
		description = textManager.GetText("EnemyBossDescription_GoldSorcerer_2");
		location = textManager.GetText("EnemyBossLocation_GoldSorcerer");
		name = textManager.GetText("EnemyBossName_SilverSorcerer");
		speech = textManager.GetText("EnemyBossSpeech_SilverSorcerer_2");
		spriteNumber = 8199;
		
		dropItem = new BlueBeadItem();

		Effects.AddEffect(typeof(MagicDamageEffect));

		for (int i = 0; i < 33; i++)
		{
			effects.AddEffect(typeof(DeathProtectionEffect));
		}
	}

	protected override void SetupDamage() 
	{
		base.SetupDamage();
		Damage = 999;
	}
}
