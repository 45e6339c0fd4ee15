/// <summary>
/// Bloodless golem that keeps base max health except at level 2, where it becomes 10; health is
/// then set to that maximum.
/// </summary>
public class PuzzleGolemEarth : EnemyBase
{
	public PuzzleGolemEarth(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Golem");
		spriteNumber = 8192;
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		if (level == 2)
		{
			HealthMax = 10;
		}
		Health = HealthMax;
	}
}
