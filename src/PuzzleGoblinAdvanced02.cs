/// <summary>
/// Goblin with first-strike, mana-burn and no-experience effects; damage is five per level, and
/// life setup sets max health 35 and health 1, then calls TakeNonLethalDamage(99).
/// </summary>
public class PuzzleGoblinAdvanced02 : EnemyBase
{
	public PuzzleGoblinAdvanced02(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Goblin");
		spriteNumber = 5123;
		effects.AddEffect(typeof(FirstStrikeEffect));
		effects.AddEffect(typeof(ManaBurnStrikeEffect));
		effects.AddEffect(typeof(NoExperienceEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 35;
		Health = 1;
		TakeNonLethalDamage(99);
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = level * 5;
	}
}
