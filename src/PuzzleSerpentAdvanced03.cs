/// <summary>
/// Serpent with PoisonStrikeEffect plus a MagicResistEffect built from 25 and 100, with fixed stats
/// at any level: health filled to 5 and damage 1.
/// </summary>
public class PuzzleSerpentAdvanced03 : EnemyBase
{
	public PuzzleSerpentAdvanced03(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Serpent");
		spriteNumber = 5125;
		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 5;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 1;
	}
}
