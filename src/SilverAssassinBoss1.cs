/// <summary>
/// First form of a three-stage boss. It has magic and physical resist effects and a ReviveEffect
/// that spawns SilverAssassinBoss2, whose own revive leads to SilverAssassinBoss3.
/// </summary>
public class SilverAssassinBoss1 : EnemyBoss
{
	/// <summary>
	/// The base receives 9 no matter what _level is.
	/// </summary>
	public SilverAssassinBoss1(int _level) : base(9)
	{
		this.codexName = this.textManager.GetText("EnemyBossName_SilverAssassinBoss1_codex1");
		this.description = this.textManager.GetText("EnemyBossDescription_SilverAssassin_1");
		this.location = this.textManager.GetText("EnemyBossLocation_SilverAssassin");
		this.name = this.textManager.GetText("EnemyBossName_SilverAssassinBoss1");
		this.speech = this.textManager.GetText("EnemyBossSpeech_SilverAssassinBoss1");
		this.spriteNumber = 5124;
		this.hueShift = 0.75f;
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 50f, 100));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 50f, 100));
		this.Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, new EnemySpawnEvent(typeof(SilverAssassinBoss2), 10, null, new GridPos(), null)));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// Damage is scaled by 1.25 and truncated, so 20 becomes 25 and 13 becomes 16.
		this.Damage = (int)(Damage * 1.25f);
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Max health is tripled and health is then filled to it, so the boss starts at full
		// strength.
		this.HealthMax *= 3;
		this.health = this.healthMax;
	}
}
