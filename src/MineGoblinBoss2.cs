/// <summary>
/// Goblin boss variant hidden from the codex and immune to magic. It reuses the first variant's
/// description and location texts with its own name and speech, and keeps base health.
/// </summary>
public class MineGoblinBoss2 : EnemyBoss
{
	public MineGoblinBoss2(int _level)
		: base(_level)
	{
		showCodex = false;
		description = textManager.GetText("EnemyBossDescription_MineGoblin1");
		location = textManager.GetText("EnemyBossLocation_MineGoblin1");
		name = textManager.GetText("EnemyBossName_MineGoblin2");
		speech = textManager.GetText("EnemyBossSpeech_MineGoblin2");

		spriteNumber = 5123;
		dropItem = new GoblinHead();

		Effects.AddEffect(typeof(ImmuneMagicEffect));
	}


	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1f);
		Health = HealthMax;
	}


}
