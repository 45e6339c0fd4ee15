/// <summary>
/// Second form of the assassin boss, spawned through the first form's ReviveEffect. It is undead
/// and bloodless, has a magic resist effect, and revives into SilverAssassinBoss3. Unlike the first
/// form, it passes _level on to the base.
/// </summary>
public class SilverAssassinBoss2 : EnemyBoss
{
	public SilverAssassinBoss2(int _level) : base(_level)
	{
		this.codexName = this.textManager.GetText("EnemyBossName_SilverAssassinBoss1_codex2");
		this.description = this.textManager.GetText("EnemyBossDescription_SilverAssassin_2");
		this.location = this.textManager.GetText("EnemyBossLocation_SilverAssassin");
		this.name = this.textManager.GetText("EnemyBossName_SilverAssassinBoss1");
		this.speech = this.textManager.GetText("EnemyBossSpeech_SilverAssassinBoss1_2");
		this.spriteNumber = 5121;
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffect(typeof(BloodlessEffect));
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 50f, 75));
		this.Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, new EnemySpawnEvent(typeof(SilverAssassinBoss3), 10, null, new GridPos(), null)));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Max health is scaled by 1.5 and truncated, so 101 becomes 151, and Health is then set to
		// the new maximum.
		this.HealthMax = (int)(HealthMax * 1.5f);
		this.Health = this.HealthMax;
	}
}
