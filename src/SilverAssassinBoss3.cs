/// <summary>
/// Final form of the assassin boss. It is undead and bloodless, has mana-burn strikes and a
/// physical resist effect, has no revive and drops a VenomSwordItem. SilverAssassinHandler records
/// when this type dies.
/// </summary>
public class SilverAssassinBoss3 : EnemyBoss
{
	public SilverAssassinBoss3(int _level) : base(_level)
	{
		this.codexName = this.textManager.GetText("EnemyBossName_SilverAssassinBoss1_codex3");
		this.description = this.textManager.GetText("EnemyBossDescription_SilverAssassin_3");
		this.location = this.textManager.GetText("EnemyBossLocation_SilverAssassin");
		this.name = this.textManager.GetText("EnemyBossName_SilverAssassinBoss1");
		this.speech = this.textManager.GetText("EnemyBossSpeech_SilverAssassinBoss1_3");
		this.spriteNumber = 8198;
		this.dropItem = new VenomSwordItem();
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffect(typeof(BloodlessEffect));
		this.Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 60f, 75));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Uses the same 1.5x truncated scaling as the second form, so 40 becomes 60, and health is
		// refilled.
		this.HealthMax = (int)(HealthMax * 1.5f);
		this.Health = this.HealthMax;
	}
}
