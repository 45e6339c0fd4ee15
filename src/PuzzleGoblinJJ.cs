/// <summary>
/// Goblin with first strike and fixed stats whatever the level: max and current health 9, damage 4,
/// set after base setup.
/// </summary>
public class PuzzleGoblinJJ : EnemyBase
{
	public PuzzleGoblinJJ(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Goblin");
		spriteNumber = 5123;
		effects.AddEffect(typeof(FirstStrikeEffect));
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
		Damage = 4;
	}
}
