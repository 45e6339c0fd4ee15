/// <summary>
/// Second form of the Q103 boss, spawned through the ReviveEffect on TripleQuestBoss_Q103. It keeps
/// that boss's name key but has its own codex name, speech and monster portrait.
/// </summary>
public class TripleQuestBoss_Q103_2 : EnemyBoss
{
	public TripleQuestBoss_Q103_2(int _level) : base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_TripleQuest103_2");
		this.location = this.textManager.GetText("EnemyBossLocation_TripleQuest103_2");
		this.codexName = this.textManager.GetText("EnemyBossName_TripleQuest103_codex");
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest103");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest103_pt2");
		this.spriteName = "textures/Portraits/Monster/GoatMan";
		this.spriteNumber = 22538;
		this.spriteFlip = true;
		this.dropItem = null;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Fixed 2500 health and 75 damage, whatever the level.
		this.HealthMax = 2500;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 75;
	}
}
