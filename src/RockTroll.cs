/// <summary>
/// An enemy that carries a knock-back effect built with a value of 50, plus cowardly and
/// fast-regeneration effects added by type.
/// </summary>
public class RockTroll : EnemyBase
{
	// Constructor
	public RockTroll(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_RockTroll");
		spriteNumber = 8194;
		hueShift = 0.9f;
		KnockBackEffect kbEff = new KnockBackEffect(Effects, 50);
		Effects.AddEffectInstance(typeof(KnockBackEffect), kbEff);
		Effects.AddEffect(typeof(CowardlyEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
	}
}
