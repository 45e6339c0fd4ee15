/// <summary>
/// Minotaur enemy with a knock-back effect built with 50 and a berserker effect built with 0.5.
/// </summary>
public class Minotaur : EnemyBase
{
	public Minotaur(int _level)
        : base(_level)
    {
		name = textManager.GetText("EnemyName_Minotaur");
		spriteNumber = 8200;

		KnockBackEffect stun = new KnockBackEffect( Effects, 50);
		Effects.AddEffectInstance(typeof(KnockBackEffect), stun);
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
	}

}
