/// <summary>
/// Enemy with a 25f/100 magic resist and mana burn strike, first strike and no-experience effects.
/// SetupLife cuts maximum health to 75% and refills it, e.g. 40 becomes 30.
/// </summary>
public class LekonGoat : EnemyBase
{
	public LekonGoat(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Goat");
		spriteNumber = 5120;
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		effects.AddEffect(typeof(FirstStrikeEffect));
		effects.AddEffect(typeof(NoExperienceEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 0.75f);
		Health = HealthMax;
	}
}
