/// <summary>
/// Undead, bloodless zombie whose max health is twenty per level, so level 3 gives 60 at full
/// health, with damage fixed at 3.
/// </summary>
public class PuzzleZombieAdvanced02 : EnemyBase
{
	public PuzzleZombieAdvanced02(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Zombie");
		spriteNumber = 5121;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = level * 20;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 3;
	}
}
