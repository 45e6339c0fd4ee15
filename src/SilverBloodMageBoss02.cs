/// <summary>
/// Second blood mage form, reached through the first form's ReviveEffect. It blinks, has magic
/// resist and magic damage effects, has no further revive and drops a VampireSwordItem.
/// </summary>
public class SilverBloodMageBoss02 : EnemyBoss
{
	public SilverBloodMageBoss02(int _level) : base(_level)
	{
		this.codexName = this.textManager.GetText("EnemyBossName_SilverBloodMage_codex2");
		this.description = this.textManager.GetText("EnemyBossDescription_SilverBloodMage_2");
		this.location = this.textManager.GetText("EnemyBossLocation_SilverBloodMage");
		this.name = this.textManager.GetText("EnemyBossName_SilverBloodMage");
		this.speech = this.textManager.GetText("EnemyBossSpeech_SilverBloodMage02");
		this.spriteNumber = 5124;
		this.hueShift = 0.34f;
		this.dropItem = new VampireSwordItem();
		this.Effects.AddEffect(typeof(BlinkEffect));
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 50f, 100));
		this.Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// Uses the same 3.5x scaling as the first form, so 20 becomes 70, with health refilled.
		this.HealthMax = (int)(HealthMax * 3.5f);
		this.Health = this.HealthMax;
	}
}
