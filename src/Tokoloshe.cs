/// <summary>
/// Enemy that drops a TokolosheCharmItem and starts with a cowardly effect plus a physical resist
/// effect built with 50 and 100.
/// </summary>
public class Tokoloshe : EnemyBase
{
	public Tokoloshe(int _level)
		:base(_level)
	{
		name = textManager.GetText("EnemyName_Tokoloshe");
		spriteNumber = 8196;
		dropItem = new TokolosheCharmItem();
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}
}
