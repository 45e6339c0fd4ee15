/// <summary>
/// Undead enemy with LifeStealEffect and fixed stats at any level: health filled to 9 and damage
/// set to 3 after base setup.
/// </summary>
public class PuzzleZombieDracul : EnemyBase
{
	public PuzzleZombieDracul(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Vampire");
		spriteNumber = 5126;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(LifeStealEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 9;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 3;
	}
}
