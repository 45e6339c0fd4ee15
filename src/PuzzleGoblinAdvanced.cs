/// <summary>
/// Goblin with FirstStrikeEffect whose damage replaces the base value with ten per level, so level
/// 3 gives 30.
/// </summary>
public class PuzzleGoblinAdvanced : EnemyBase
{
	public PuzzleGoblinAdvanced(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Goblin");
		spriteNumber = 5123;
		effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = level * 10;
	}
}
