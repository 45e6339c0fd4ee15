/// <summary>
/// Goo enemy carrying ImmunePhysicalEffect, with health filled to a fixed 12 and damage set to 7
/// after base setup, whatever its level.
/// </summary>
public class PuzzleGooAdvanced : EnemyBase
{
	public PuzzleGooAdvanced(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_GooBlob");
		spriteNumber = 8193;
		effects.AddEffect(typeof(ImmunePhysicalEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = 12;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 7;
	}
}
