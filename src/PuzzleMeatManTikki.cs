/// <summary>
/// Meat man with no effects and fixed stats regardless of level: health filled to 30 and damage set
/// to 7.
/// </summary>
public class PuzzleMeatManTikki : EnemyBase
{
	public PuzzleMeatManTikki(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_MeatMan");
		spriteNumber = 5122;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 30;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 7;
	}
}
