/// <summary>
/// Enemy that drops a SensationStoneItem and has fast regeneration, berserker, and physical and
/// magic resist effects, with 25% more health and 25% less damage.
/// </summary>
public class BridgeTroll : EnemyBase
{
	public BridgeTroll(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_BridgeTroll");
		spriteNumber = 8194;
		hueShift = 0.17f;
		dropItem = new SensationStoneItem();
		Effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		// Truncates, so 40 becomes 50 and 37 becomes 46; Health is then refilled to the new
		// maximum so the troll starts at full health.
		HealthMax = (int)(HealthMax * 1.25f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// Truncates, so a damage of 10 becomes 7.
		Damage = (int)(Damage * 0.75f);
	}
}
