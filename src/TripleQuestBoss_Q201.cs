/// <summary>
/// Q201 boss with fixed stats: 1200 health and 50 damage are set after base setup, so the level
/// passed in does not change them. Magic retaliation is its only effect.
/// </summary>
public class TripleQuestBoss_Q201 : EnemyBoss
{
	public TripleQuestBoss_Q201(int _level) : base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_TripleQuest201");
		this.location = this.textManager.GetText("EnemyBossLocation_TripleQuest201");
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest201");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest201");
		this.spriteNumber = 8201;
		this.dropItem = null;
		this.Effects.AddEffect(typeof(MagicRetaliationEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 1200;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 50;
	}
}
