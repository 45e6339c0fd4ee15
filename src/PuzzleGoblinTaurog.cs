/// <summary>
/// Goblin with first strike and level-independent stats: health set to a full 5 and damage to 1,
/// each overriding the base setup values.
/// </summary>
public class PuzzleGoblinTaurog : EnemyBase
{
	public PuzzleGoblinTaurog(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Goblin");
		spriteNumber = 5123;
		effects.AddEffect(typeof(FirstStrikeEffect));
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
