/// <summary>
/// Undead, bloodless zombie with fixed stats whatever its level: health filled to 11 and damage set
/// to 7 after base setup.
/// </summary>
public class PuzzleZombieAdvanced03 : EnemyBase
{
	public PuzzleZombieAdvanced03(int _level)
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
		HealthMax = 11;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage = 7;
	}
}
