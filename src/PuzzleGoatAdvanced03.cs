/// <summary>
/// Puzzle goat with fixed stats of 12 health and 5 damage, set over the base values; it carries the
/// same magic resist effect as the other two goats.
/// </summary>
public class PuzzleGoatAdvanced03 : EnemyBase
{
	public PuzzleGoatAdvanced03(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Goat");
		spriteNumber = 5120;
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 12;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 5;
	}
}
