/// <summary>
/// Bandit with the same 80% health and 70% damage cuts. It starts with a PacifistEffect carrying a
/// Tutorial01BanditClickEvent, plus magic immunity, first strike and mana burn strike effects.
/// </summary>
public class TutorialBanditPacifist : EnemyBase
{
	public TutorialBanditPacifist(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Bandit");
		spriteNumber = 5134;
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new Tutorial01BanditClickEvent()));
		Effects.AddEffect(typeof(ImmuneMagicEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax*0.8);
		Health = HealthMax;
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage*0.7);
	}
}
