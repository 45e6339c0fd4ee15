/// <summary>
/// One of the four guardians of Taurog's trial: resists physical damage and gives no experience.
/// </summary>
public class TaurogGuardian : EnemyBase
{
	public TaurogGuardian(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_TaurogGuardian");
		spriteNumber = 8200;
		hueShift = 0.5f;
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
		Effects.AddEffect(typeof(NoExperienceEffect));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 0.75f);
	}
}
