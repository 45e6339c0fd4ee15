/// <summary>
/// Serpent with PoisonStrikeEffect and level-independent stats assigned after base setup: health
/// filled to 37 and damage set to 8.
/// </summary>
public class PuzzleSerpentAdvanced : EnemyBase
{
	public PuzzleSerpentAdvanced(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Serpent");
		spriteNumber = 5125;
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 37;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 8;
	}
}
