/// <summary>
/// First form of the blood mage. It blinks, has a physical resist effect, adds
/// DeathProtectionEffect ten times, has a PlantBoonEffect with 6, and revives into
/// SilverBloodMageBoss02. Each of its blinks makes SilverBloodMageHandler spawn plants.
/// </summary>
public class SilverBloodMageBoss : EnemyBoss
{
	public SilverBloodMageBoss(int _level) : base(_level)
	{
		this.codexName = this.textManager.GetText("EnemyBossName_SilverBloodMage_codex1");
		this.description = this.textManager.GetText("EnemyBossDescription_SilverBloodMage");
		this.location = this.textManager.GetText("EnemyBossLocation_SilverBloodMage");
		this.name = this.textManager.GetText("EnemyBossName_SilverBloodMage");
		this.speech = this.textManager.GetText("EnemyBossSpeech_SilverBloodMage");
		this.spriteNumber = 5124;
		this.hueShift = 0.34f;
		this.Effects.AddEffect(typeof(BlinkEffect));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 50f, 100));
		for (int i = 0; i < 10; i++)
		{
			this.effects.AddEffect(typeof(DeathProtectionEffect));
		}
		this.Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, new EnemySpawnEvent(typeof(SilverBloodMageBoss02), 10, null, new GridPos(), null)));
		this.Effects.AddEffectInstance(typeof(PlantBoonEffect), new PlantBoonEffect(this.Effects, 6));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Max health is scaled by 3.5 and truncated, so 100 becomes 350 and 33 becomes 115, and
		// health is then refilled.
		this.HealthMax = (int)(HealthMax * 3.5f);
		this.Health = this.HealthMax;
	}
}
