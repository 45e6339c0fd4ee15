/// <summary>
/// Goat enemy with health fixed at a full 5 and damage at 1 whatever the level, plus a
/// MagicResistEffect built with arguments 25 and 100.
/// </summary>
public class PuzzleGoatMystera : EnemyBase
{
	public PuzzleGoatMystera(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Goat");
		spriteNumber = 5120;
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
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
