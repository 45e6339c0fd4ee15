/// <summary>
/// The light half of the Yin and Yang pair: deals physical damage and resists physical damage.
/// </summary>
public class Yang : EnemyBase
{
	public Yang(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Yang");
		spriteNumber = 5124;
		hueShift = 0.25f;
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}
}
