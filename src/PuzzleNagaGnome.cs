/// <summary>
/// Naga with WeakenStrikeEffect; max health falls to 85% truncated, so 20 becomes 17, then health
/// is filled, while damage is fixed at 99.
/// </summary>
public class PuzzleNagaGnome : EnemyBase
{
	public PuzzleNagaGnome(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Naga");
		spriteNumber = 5133;
		Effects.AddEffect(typeof(WeakenStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 0.85f);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 99;
	}
}
