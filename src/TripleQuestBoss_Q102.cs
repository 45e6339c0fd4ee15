/// <summary>
/// Q102 boss with a separate codex name, a hue shift of 0.5 and no drop. It has undead, bloodless,
/// magic retaliation, physical immunity and magic damage effects, and only its health is changed
/// from base setup.
/// </summary>
public class TripleQuestBoss_Q102 : EnemyBoss
{
	public TripleQuestBoss_Q102(int _level) : base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_TripleQuest102");
		this.location = this.textManager.GetText("EnemyBossLocation_TripleQuest102");
		this.codexName = this.textManager.GetText("EnemyBossName_TripleQuest102_codex");
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest102");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest102");
		this.spriteNumber = 5124;
		this.hueShift = 0.5f;
		this.dropItem = null;
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffect(typeof(BloodlessEffect));
		this.Effects.AddEffect(typeof(MagicRetaliationEffect));
		this.Effects.AddEffect(typeof(ImmunePhysicalEffect));
		this.Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Scales by 2.5 and truncates toward zero: a base of 401 gives 1002.5, stored as 1002.
		this.HealthMax = (int)(HealthMax * 2.5f);
		this.Health = this.HealthMax;
	}
}
