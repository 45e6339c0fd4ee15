/// <summary>
/// Imp enemy with no effects and fixed stats: health filled to 7 and damage set to 2, overriding
/// whatever the base setup computed.
/// </summary>
public class PuzzleImpJJ : EnemyBase
{
	public PuzzleImpJJ(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_JehoraImp");
		spriteNumber = 8196;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 7;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 2;
	}
}
