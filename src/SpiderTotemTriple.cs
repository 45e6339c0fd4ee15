/// <summary>
/// Totem of the spider trial: bloodless and tough, gives no experience; each one destroyed hurts
/// the trial's boss.
/// </summary>
public class SpiderTotemTriple : EnemyBase
{
	public SpiderTotemTriple(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_SpiderTotem");
		spriteNumber = 8192;
		hueShift = 0.75f;
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 0.5f);
	}
}
