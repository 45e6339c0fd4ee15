/// <summary>
/// Weak, cowardly enemy that revives as a Zombie one level lower, but never below level 1.
/// </summary>
public class Cultist : EnemyBase
{
	public Cultist(int _level)
		: base(_level)
    {
		name = textManager.GetText("EnemyName_Cultist");
		spriteNumber = 5124;
		hueShift = 0.75f;

		Effects.AddEffect(typeof(CowardlyEffect));

		int useLevel = _level - 1;
		if(useLevel < 1)
        {
			useLevel = 1;
        }
		Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, new EnemySpawnEvent(typeof(Zombie), useLevel)));
	}

	protected override void SetupLife()
	{
		base.SetupLife();

		// Life and damage are cut to 80% and truncated, so 10 becomes 8 and 7 becomes 5.
		HealthMax = (int)(0.8f * HealthMax);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();

		Damage = (int)(0.8f * Damage);
	}
}
