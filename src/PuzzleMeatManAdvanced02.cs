/// <summary>
/// Meat man with a PhysicalResistEffect built from 35 and 100; max health is thirty per level, so
/// level 2 gives 60 at full health, and damage is fixed at 3.
/// </summary>
public class PuzzleMeatManAdvanced02 : EnemyBase
{
	public PuzzleMeatManAdvanced02(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_MeatMan");
		spriteNumber = 5122;
		effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(effects, 35f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 30 * level;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 3;
	}
}
