/// <summary>
/// Warlock with MagicDamageEffect and level-independent stats set after base setup: health filled
/// to 5 and damage fixed at 1.
/// </summary>
public class PuzzleWarlockTaurog : EnemyBase
{
	public PuzzleWarlockTaurog(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Warlock");
		spriteNumber = 5124;
		effects.AddEffect(typeof(MagicDamageEffect));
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
