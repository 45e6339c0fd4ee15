/// <summary>
/// Boss with magic damage and blink effects that drops a WhurrSwordItem and has triple health and
/// 1.5x damage. hasSpoken is preset to true, and SilverBerserkerHandler shows its speech with name
/// buttons on the first reveal.
/// </summary>
public class SilverBerserkerBoss : EnemyBoss
{
	public SilverBerserkerBoss(int _level) : base(_level)
	{
		this.description = this.textManager.GetText("EnemyBossDescription_SilverBerserker");
		this.location = this.textManager.GetText("EnemyBossLocation_SilverBerserker");
		this.name = this.textManager.GetText("EnemyBossName_SilverBerserker");
		this.speech = this.textManager.GetText("EnemyBossSpeech_SilverBerserker");
		this.spriteNumber = 5124;
		this.dropItem = new WhurrSwordItem();
		this.hasSpoken = true;
		this.Effects.AddEffect(typeof(MagicDamageEffect));
		this.Effects.AddEffect(typeof(BlinkEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax *= 3;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// The 1.5x scaling truncates, so 15 becomes 22.
		this.Damage = (int)(Damage * 1.5f);
	}
}
