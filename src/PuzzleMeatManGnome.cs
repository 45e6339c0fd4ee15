/// <summary>
/// Meat man carrying MagicRetaliationEffect, with level-independent stats set after base setup:
/// health filled to 30 and damage 6.
/// </summary>
public class PuzzleMeatManGnome : EnemyBase
{
	public PuzzleMeatManGnome(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_MeatMan");
		spriteNumber = 5122;
		Effects.AddEffect(typeof(MagicRetaliationEffect));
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
		Damage = 6;
	}
}
