/// <summary>
/// Puzzle djinn with fixed stats: SetupLife and SetupDamage replace the base values with 10 health
/// and 5 damage, and it carries magic damage and magic retaliation effects.
/// </summary>
public class PuzzleDjinnAdvanced : EnemyBase
{
	public PuzzleDjinnAdvanced(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Djinn");
		spriteNumber = 8195;
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 10;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 5;
	}
}
