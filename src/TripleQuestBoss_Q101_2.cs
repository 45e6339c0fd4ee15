/// <summary>
/// Second form of the Q101 boss, with fixed stats of 350 health and 75 damage that override the
/// level-based values. hasSpoken is already true.
/// </summary>
public class TripleQuestBoss_Q101_2 : EnemyBoss
{
	public TripleQuestBoss_Q101_2(int _level) : base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_TripleQuest101");
		this.location = this.textManager.GetText("EnemyBossLocation_TripleQuest101");
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest101");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest101_3");
		this.hasSpoken = true;
		this.spriteNumber = 8202;
		this.dropItem = null;
		this.Effects.AddEffect(typeof(BlinkEffect));
		this.Effects.AddEffect(typeof(ImmuneMagicEffect));
		// Registers DeathProtectionEffect three times; the effect list decides how repeats of one
		// type combine.
		for (int i = 0; i < 3; i++)
		{
			this.effects.AddEffect(typeof(DeathProtectionEffect));
		}
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 350;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 75;
	}
}
