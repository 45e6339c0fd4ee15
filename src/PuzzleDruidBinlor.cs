/// <summary>
/// Hue-shifted puzzle druid whose setup overrides set 5 health and 1 damage whatever the base
/// computed; it carries death protection and magic damage effects.
/// </summary>
public class PuzzleDruidBinlor : EnemyBase
{
	public PuzzleDruidBinlor(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Druid");
		spriteNumber = 5124;
		hueShift = 0.34f;
		Effects.AddEffect(typeof(DeathProtectionEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 5;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 1;
	}
}
