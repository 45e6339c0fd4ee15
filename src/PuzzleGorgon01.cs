/// <summary>
/// Gorgon with first strike and a DeathGazeStrikeEffect built with 0.5; max health is cut to 70%
/// truncated, so 15 becomes 10, then health is filled.
/// </summary>
public class PuzzleGorgon01 : EnemyBase
{
	public PuzzleGorgon01(int _level)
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
}
