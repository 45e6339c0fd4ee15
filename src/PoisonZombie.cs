/// <summary>
/// Zombie enemy with undead, bloodless, poison-strike and no-experience effects and reduced damage.
/// </summary>
public class PoisonZombie : EnemyBase
{
    public PoisonZombie(int _level): base(_level)
    {
        name = textManager.GetText("EnemyName_PoisonZombie");

        spriteNumber = 8202;

        hueShift = 0.5f;

        Effects.AddEffect(typeof(UndeadEffect));

        Effects.AddEffect(typeof(BloodlessEffect));

        Effects.AddEffect(typeof(PoisonStrikeEffect));

        Effects.AddEffect(typeof(NoExperienceEffect));
    }

	/// <summary>
	/// Halves the base damage and truncates it, so 7 becomes 3.
	/// </summary>
	protected override void SetupDamage()
	{
		base.SetupDamage();

		Damage = (int)(Damage * 0.5f);
	}

}
