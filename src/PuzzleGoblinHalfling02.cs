/// <summary>
/// Goblin with first strike; damage is base times 1.2 truncated, and health gains 2 before max
/// health is set to match, so base 8 becomes 10 of 10.
/// </summary>
public class PuzzleGoblinHalfling02 : EnemyBase
{
	public PuzzleGoblinHalfling02(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Goblin");
		spriteNumber = 5123;
		effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 1.2f);
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		health += 2;
		healthMax = health;
	}
}
