/// <summary>
/// Undead, bloodless zombie with level-independent stats: max and current health 15 and damage 6,
/// both set after base setup.
/// </summary>
public class PuzzleZombieGG02 : EnemyBase
{
	public PuzzleZombieGG02(int _level)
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
		HealthMax = 15;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 6;
	}
}
