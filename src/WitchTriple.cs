/// <summary>
/// The witch who appears when the last boss of the third trial falls.
/// </summary>
public class WitchTriple : EnemyBase
{
	public WitchTriple(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_WitchTriple");
		spriteName = "textures/Portraits/Monster/Witch";
		spriteNumber = 22537;
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = HealthMax * 2;
		Health = HealthMax;
	}
}
