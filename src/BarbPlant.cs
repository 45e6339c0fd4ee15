/// <summary>
/// A plant enemy that gives no experience, bleeds no blood, strikes first, and has its damage set
/// to 999 after the base damage setup.
/// </summary>
public class BarbPlant : PlantBase
{
	public BarbPlant(int _level)
		: base(_level)
	{
		name = textManager.GetText("EnemyName_BarbPlant");
		spriteNumber = 5131;
		effects.AddEffect(typeof(NoExperienceEffect));
		effects.AddEffect(typeof(BloodlessEffect));
		effects.AddEffect(typeof(FirstStrikeEffect));
	}
	
		
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = 999;
	}
	
	
}
