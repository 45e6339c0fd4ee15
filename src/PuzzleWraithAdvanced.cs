/// <summary>
/// Undead, bloodless wraith with mana-burn strike and magic retaliation; max health is nine per
/// level, so level 3 gives 27 at full health, and damage is fixed at 9.
/// </summary>
public class PuzzleWraithAdvanced : EnemyBase
{
	public PuzzleWraithAdvanced(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_Wraith");
		spriteNumber = 8198;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 9 * level;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 9;
	}
}
