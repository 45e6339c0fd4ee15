/// <summary>
/// Meat man whose max health is ten per level, so level 4 gives 40, filled at setup, with damage
/// fixed at 3.
/// </summary>
public class PuzzleMeatManAdvanced : EnemyBase
{
	public PuzzleMeatManAdvanced(int _level)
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
		Damage = 3;
	}
}
