/// <summary>
/// Bandit enemy whose base stats are cut to 80% health and 70% damage, truncated: 10 and 10 become
/// 8 and 7.
/// </summary>
public class TutorialBandit01 : EnemyBase
{
	public TutorialBandit01(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Bandit");
		spriteNumber = 5134;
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
