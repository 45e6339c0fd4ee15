/// <summary>
/// Goblin enemy with first strike that deals 1.2 times its base damage, truncated toward zero.
/// </summary>
public class Goblin : EnemyBase
{
	public Goblin(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Goblin");
		spriteNumber = 5123;
        effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 1.2F);
	}
}
