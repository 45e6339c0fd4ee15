/// <summary>
/// Q202 boss with fixed 5000 health and 75 damage, a 0.875 hue shift and no drop. It has cowardly
/// and weaken-strike effects.
/// </summary>
public class TripleQuestBoss_Q202 : EnemyBoss
{
	public TripleQuestBoss_Q202(int _level) : base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_TripleQuest202");
		this.location = this.textManager.GetText("EnemyBossLocation_TripleQuest202");
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest202");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest202");
		this.spriteNumber = 5133;
		this.hueShift = 0.875f;
		this.dropItem = null;
		this.Effects.AddEffect(typeof(CowardlyEffect));
		this.Effects.AddEffect(typeof(WeakenStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 5000;
		// Health is set from the literal, so it must be kept equal to HealthMax by hand when
		// either is changed.
		this.Health = 5000;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 75;
	}
}
