/// <summary>
/// Undead, bloodless zombie with MagicRetaliationEffect; max health rises by half, truncated, so 9
/// becomes 13, and is filled, while damage is the base value plus 3.
/// </summary>
public class PuzzleZombie01 : EnemyBase
{
	public PuzzleZombie01(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Zombie");
		spriteNumber = 5121;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.5);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage += 3;
	}
}
