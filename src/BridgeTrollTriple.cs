/// <summary>
/// Hue-shifted bridge troll that drops a CrackedSpiritHeartItem and carries undead, bloodless,
/// fast-regen, physical-resist and magic-resist effects. Life is scaled to 125% and refilled, and
/// damage to 75%, with truncation: base 80 health gives 100, and base 10 damage gives 7.
/// </summary>
public class BridgeTrollTriple : EnemyBase
{
	public BridgeTrollTriple(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_BridgeTroll");
		spriteNumber = 8194;
		hueShift = (float)0.50;
		dropItem = new CrackedSpiritHeartItem();
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 100));
	}
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.250f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 0.750f);
	}
}
