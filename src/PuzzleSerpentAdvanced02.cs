/// <summary>
/// Serpent with PoisonStrikeEffect and level-independent stats assigned after base setup: health
/// filled to 17 and damage set to 17.
/// </summary>
public class PuzzleSerpentAdvanced02 : EnemyBase
{
	public PuzzleSerpentAdvanced02(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Serpent");
		spriteNumber = 5125;
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 17;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 17;
	}
}
