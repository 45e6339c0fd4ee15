/// <summary>
/// Goblin-named boss hidden from the codex; each setup hook calls the base first, then forces 20
/// maximum health, full health and 12 damage.
/// </summary>
public class JJPuzzleBoss01 : EnemyBoss
{
	public JJPuzzleBoss01(int _level) : base(_level)
	{
		this.showCodex = false;
		this.name = this.textManager.GetText("EnemyBossName_Goblin");
		this.speech = this.textManager.GetText("EnemyBossSpeech_Goblin");
		this.spriteNumber = 5123;
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 20;
		this.Health = this.HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.damage = 12;
	}
}
