/// <summary>
/// Q303 watcher boss, spawned by TripleSetPiece_Q303 at (5, 5). It has fixed 1000 health and 100
/// damage, no drop, and bloodless and poison-strike effects.
/// </summary>
public class TripleQuestBoss_Q303_2 : EnemyBoss
{
	public TripleQuestBoss_Q303_2(int _level) : base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_TripleQuest303");
		this.location = this.textManager.GetText("EnemyBossLocation_TripleQuest303");
		this.name = this.textManager.GetText("EnemyBossName_AvatarWatcher");
		this.speech = this.textManager.GetText("EnemyBossSpeech_AvatarWatcher");
		// Uses the same sprite number and hue shift as TripleQuestBoss_Q102.
		this.spriteNumber = 5124;
		this.hueShift = 0.5f;
		this.dropItem = null;
		this.Effects.AddEffect(typeof(BloodlessEffect));
		this.Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 1000;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 100;
	}
}
