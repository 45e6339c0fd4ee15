/// <summary>
/// Magic-immune meat man whose base max health doubles and is filled, while base damage is scaled
/// by 0.65 and truncated, so 10 becomes 6.
/// </summary>
public class PuzzleMeatManHalfling : EnemyBase
{
	public PuzzleMeatManHalfling(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_MeatMan");
		spriteNumber = 5122;
		Effects.AddEffect(typeof(ImmuneMagicEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 0.65f);
	}
}
