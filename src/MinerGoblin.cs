/// <summary>
/// Common mine goblin that drops a wall-crunch item. It carries a knock-back effect built with 50
/// and a mana-burn-strike effect.
/// </summary>
public class MinerGoblin : EnemyBase
{
	public MinerGoblin(int _level)
        : base(_level)
    {
		name = textManager.GetText("EnemyName_MinerGoblin");
		spriteNumber = 5123;
		hueShift = 0.25f;
		dropItem = new WallCrunchItem();

		KnockBackEffect stun = new KnockBackEffect( Effects, 50);
		Effects.AddEffectInstance(typeof(KnockBackEffect), stun);

		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}

}
