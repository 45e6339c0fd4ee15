/// <summary>
/// Undead, bloodless zombie whose max health is five per level, so level 2 gives 10 at full health,
/// with damage the base value plus 20.
/// </summary>
public class PuzzleZombieAdvanced : EnemyBase
{
	public PuzzleZombieAdvanced(int _level)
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
		HealthMax = level * 5;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage += 20;
	}
}
