/// <summary>
/// Undead, bloodless wraith with mana-burn strike, magic damage and a PhysicalResistEffect built
/// from 30 and 100; max health drops to 75% truncated (10 becomes 7) and is filled, and damage is
/// the base value minus 5.
/// </summary>
public class PuzzleWraithTaurog02 : EnemyBase
{
	public PuzzleWraithTaurog02(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Wraith");
		spriteNumber = 8198;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 30f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 0.75);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		damage -= 5;
	}
}
