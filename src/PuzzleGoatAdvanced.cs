/// <summary>
/// Puzzle goat with fixed stats of 8 health and 3 damage, set over the base values; it carries a
/// magic resist effect built with 25f and 100.
/// </summary>
public class PuzzleGoatAdvanced : EnemyBase
{
	public PuzzleGoatAdvanced(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Goat");
		spriteNumber = 5120;
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 8;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 3;
	}
}
