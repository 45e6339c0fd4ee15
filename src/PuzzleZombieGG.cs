/// <summary>
/// Undead, bloodless zombie with level-independent stats: max and current health 1 and damage 0,
/// both set after base setup.
/// </summary>
public class PuzzleZombieGG : EnemyBase
{
	public PuzzleZombieGG(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Zombie");
		spriteNumber = 5121;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 1;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 0;
	}
}
