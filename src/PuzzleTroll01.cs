/// <summary>
/// Troll with CowardlyEffect whose stats ignore level: max and current health set to 999 and damage
/// to 1.
/// </summary>
public class PuzzleTroll01 : EnemyBase
{
	public PuzzleTroll01(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_PuzzleTroll");
		spriteNumber = 8194;
		Effects.AddEffect(typeof(CowardlyEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 999;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 1;
	}
}
