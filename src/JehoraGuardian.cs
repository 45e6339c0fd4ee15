/// <summary>
/// Enemy named with the Imp text key, with blink, no-experience and bloodless effects. After base
/// setup its maximum health is fixed at 999 and filled to full, and its damage is halved and
/// truncated, so 7 becomes 3.
/// </summary>
public class JehoraGuardian : EnemyBase
{
	public JehoraGuardian(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Imp");
		spriteNumber = 8196;
		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 999;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 0.5f);
	}
}
