/// <summary>
/// Final stage of the cult boss chain. It has no ReviveEffect, adds ManaBurnStrikeEffect and
/// physical resistance, and drops a WraithHead.
/// </summary>
public class CultBoss3 : EnemyBoss
{
	public CultBoss3(int _level)
		: base(_level)
    {
		description = textManager.GetText("EnemyBossDescription_Cult_3");
		location = textManager.GetText("EnemyBossLocation_Cult");
        codexName = textManager.GetText("EnemyBossName_CultBoss1_codex3");

        name = textManager.GetText("EnemyBossName_CultBoss1");
		speech = textManager.GetText("EnemyBossSpeech_CultBoss1_3");
		spriteNumber = 8198;

		dropItem = new WraithHead();

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 60f, 75));
	}

	protected override void SetupLife()
	{
		base.SetupLife();

		// Uses the same 25% life boost as the second stage, truncated, and refills Health to the
		// new maximum; a maximum of 90 becomes 112.
		HealthMax = (int)(HealthMax * 1.25);
		Health = HealthMax;
	}
}
