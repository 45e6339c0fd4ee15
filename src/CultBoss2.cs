/// <summary>
/// Middle stage of the cult boss chain. It is undead and bloodless, has magic resistance, drops
/// nothing and revives as CultBoss3.
/// </summary>
public class CultBoss2 : EnemyBoss
{
	public CultBoss2(int _level)
		: base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_Cult_2");
        location = textManager.GetText("EnemyBossLocation_Cult");
        codexName = textManager.GetText("EnemyBossName_CultBoss1_codex2");

        name = textManager.GetText("EnemyBossName_CultBoss1");
		speech = textManager.GetText("EnemyBossSpeech_CultBoss1_2");
		spriteNumber = 5121;

		dropItem = null;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 75));
		Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, new EnemySpawnEvent(typeof(CultBoss3))));
	}

	protected override void SetupLife()
	{
		base.SetupLife();

		HealthMax = (int)(HealthMax * 1.25);
		// Health is reset to the raised maximum so the boss starts at full health; a base maximum
		// of 100 becomes 125.
		Health = HealthMax;
	}
}
