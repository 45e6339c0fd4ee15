/// <summary>
/// Gorgon with first strike and a DeathGazeStrikeEffect built with 0.5; max health drops to 70%
/// truncated (15 becomes 10) and is filled, and damage is the base value minus 3.
/// </summary>
public class PuzzleGorgonGG : EnemyBase
{
	public PuzzleGorgonGG(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Gorgon");
		spriteNumber = 5132;
		effects.AddEffect(typeof(FirstStrikeEffect));
		effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 0.5f));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 0.7f);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = damage - 3;
	}
}
