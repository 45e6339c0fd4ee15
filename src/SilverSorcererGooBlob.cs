/// <summary>
/// A regular enemy with a hue-shifted sprite and a physical-resist effect constructed with 50f and
/// 100.
/// </summary>
public class SilverSorcererGooBlob : EnemyBase
{
	public SilverSorcererGooBlob(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_EasySorcererGooBlob");
		spriteNumber = 8193;
		hueShift = 0.3f;
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}
}
