/// <summary>
/// The dark half of the Yin and Yang pair: deals magic damage and resists magic.
/// </summary>
public class Yin : EnemyBase
{
	public Yin(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Yin");
		spriteNumber = 5124;
		hueShift = 0.75f;
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}
}
