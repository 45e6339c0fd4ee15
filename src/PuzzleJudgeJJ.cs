/// <summary>
/// Magic-immune judge drawn with hue shift 0.5; damage is fixed at 5, and max health becomes 8 only
/// at level 3 before health is filled.
/// </summary>
public class PuzzleJudgeJJ : EnemyBase
{
	public PuzzleJudgeJJ(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Judge");
		spriteNumber = 5124;
		hueShift = 0.5f;
		Effects.AddEffect(typeof(ImmuneMagicEffect));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 5;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		if (level == 3)
		{
			HealthMax = 8;
		}
		Health = HealthMax;
	}
}
