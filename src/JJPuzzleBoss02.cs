/// <summary>
/// Wizard-portrait boss hidden from the codex, with its own localized name, description, location
/// and speech; like the goblin boss, it calls the base setup first and then sets 79 maximum health,
/// full health and 12 damage.
/// </summary>
public class JJPuzzleBoss02 : EnemyBoss
{
	public JJPuzzleBoss02(int _level) : base(_level)
	{
		this.showCodex = false;
		this.description = this.textManager.GetText("EnemyBossDescription_JJPuzzle");
		this.location = this.textManager.GetText("EnemyBossLocation_JJPuzzle");
		this.name = this.textManager.GetText("EnemyBossName_JJPuzzle");
		this.speech = this.textManager.GetText("EnemyBossSpeech_JJPuzzle");
		string race = "Human";
		this.spriteName = "textures/Portraits/" + race + "/Wizard";
		this.spriteNumber = 36866;
		this.spriteFlip = true;
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 79;
		this.Health = this.HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.damage = 12;
	}
}
