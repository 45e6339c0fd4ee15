/// <summary>
/// Meat man whose max health is ten per level, so level 3 gives 30, starting full, with damage
/// fixed at 2.
/// </summary>
public class PuzzleMeatManAdvanced04 : EnemyBase
{
	public PuzzleMeatManAdvanced04(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_MeatMan");
		spriteNumber = 5122;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 10 * level;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 2;
	}
}
