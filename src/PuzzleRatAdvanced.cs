/// <summary>
/// Ratling enemy with no effects and fixed stats at any level: health filled to 5 and damage set to
/// 7.
/// </summary>
public class PuzzleRatAdvanced : EnemyBase
{
	public PuzzleRatAdvanced(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Ratling");
		spriteNumber = 8201;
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
		Damage = 7;
	}
}
