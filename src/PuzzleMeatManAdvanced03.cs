/// <summary>
/// Meat man with no effects and fixed stats whatever the level: health filled to 41 and damage set
/// to 4.
/// </summary>
public class PuzzleMeatManAdvanced03 : EnemyBase
{
	public PuzzleMeatManAdvanced03(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_MeatMan");
		spriteNumber = 5122;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 41;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 4;
	}
}
