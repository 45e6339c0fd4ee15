/// <summary>
/// Hue-shifted troll with cowardly and magic-damage effects plus physical and magic resist effects,
/// each resist built from 50 and 100; stats are fixed at a full health of 10 and damage of 19.
/// </summary>
public class PuzzleTrollGG : EnemyBase
{
	public PuzzleTrollGG(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_IceTroll");
		spriteNumber = 8194;
		hueShift = 0.5f;
		Effects.AddEffect(typeof(CowardlyEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 19;
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 10;
		Health = HealthMax;
	}
}
