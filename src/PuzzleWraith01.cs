/// <summary>
/// Undead, bloodless wraith with mana-burn strike, magic damage and a PhysicalResistEffect built
/// from 50 and 100; max health is cut to 75% truncated, so 10 becomes 7, then filled, and damage
/// stays at base.
/// </summary>
public class PuzzleWraith01 : EnemyBase
{
	public PuzzleWraith01(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Wraith");
		spriteNumber = 8198;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 0.75);
		Health = HealthMax;
	}
}
