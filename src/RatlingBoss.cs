/// <summary>
/// Codex-hidden ratling boss with fast regeneration, magic retaliation, and physical and magic
/// resist instances built with 25 and 100. SetupLife doubles the base maximum health and fills
/// health to it, so 40 becomes 80.
/// </summary>
public class RatlingBoss : EnemyBoss
{
	public RatlingBoss (int _level)	: base (_level) {
		showCodex = false;
		name = textManager.GetText("EnemyBossName_Ratling");
		speech = textManager.GetText("EnemyBossSpeech_Ratling");
		spriteNumber = 8201;
		dropItem = null;
		Effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25,100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = HealthMax * 2;
		Health = HealthMax;
	}
}
