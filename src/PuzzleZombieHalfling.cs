/// <summary>
/// Undead, bloodless, magic-immune zombie whose max health grows by half, truncated, so 9 becomes
/// 13, and is then filled; damage stays at base.
/// </summary>
public class PuzzleZombieHalfling : EnemyBase
{
	public PuzzleZombieHalfling(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Zombie");
		spriteNumber = 5121;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(ImmuneMagicEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.5);
		Health = HealthMax;
	}
}
