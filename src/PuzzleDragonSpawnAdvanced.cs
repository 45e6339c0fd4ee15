/// <summary>
/// Puzzle dragon spawn with fixed stats: SetupLife and SetupDamage replace the base values with 12
/// health and 6 damage, and it carries a magic damage effect.
/// </summary>
public class PuzzleDragonSpawnAdvanced : EnemyBase
{
	public PuzzleDragonSpawnAdvanced(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_DragonSpawn");
		spriteNumber = 8197;
		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 12;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 6;
	}
}
