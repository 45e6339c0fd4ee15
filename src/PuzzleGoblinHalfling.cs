/// <summary>
/// Magic-immune goblin with first strike whose damage is the base value times 1.2, truncated, so
/// base 7 gives 8.
/// </summary>
public class PuzzleGoblinHalfling : EnemyBase
{
	public PuzzleGoblinHalfling(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Goblin");
		spriteNumber = 5123;
		effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(ImmuneMagicEffect));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 1.2f);
	}
}
