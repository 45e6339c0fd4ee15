/// <summary>
/// First Q101 boss: an elf sorcerer portrait with no codex entry and no drop. It carries a
/// PacifistEffect built around TripleDungeonTalkEvent_Q101, plus death protection, blink and magic
/// immunity.
/// </summary>
public class TripleQuestBoss_Q101 : EnemyBoss
{
	public TripleQuestBoss_Q101(int _level) : base(_level)
	{
		this.showCodex = false;
		this.name = this.textManager.GetText("EnemyBossName_TripleQuest101");
		this.speech = this.textManager.GetText("EnemyBossSpeech_TripleQuest101");
		string race = "Elf";
		this.spriteName = "textures/Portraits/" + race + "/Sorcerer";
		this.spriteNumber = 40966;
		this.spriteFlip = true;
		this.dropItem = null;
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new TripleDungeonTalkEvent_Q101()));
		this.Effects.AddEffect(typeof(DeathProtectionEffect));
		this.Effects.AddEffect(typeof(BlinkEffect));
		this.Effects.AddEffect(typeof(ImmuneMagicEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Doubles whatever base setup produced, then refills Health so the boss starts full. A
		// base of 300 becomes 600.
		this.HealthMax *= 2;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage *= 1;
	}
}
