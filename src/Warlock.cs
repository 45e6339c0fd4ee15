/// <summary>
/// Magic-damage enemy whose base damage is scaled by 1.35 and truncated toward zero, so a base of
/// 10 gives 13.
/// </summary>
public class Warlock : EnemyBase {
	public Warlock(int _level) : base(_level) {
        name = textManager.GetText("EnemyName_Warlock");
		spriteNumber = 5124;
		Effects.AddEffect(typeof(MagicDamageEffect));
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage*1.35);
	}
}
