/// <summary>
/// Plant enemy that always passes 11 to the enemy base, whatever level is given. After the base
/// setup it sets life to 1 maximum health and damage to 0.
/// </summary>
public class PlantBase : EnemyBase
{
    public PlantBase(int _level)
		: base(11)
	{
		this.name = textManager.GetText("EnemyName_Plant");
		this.spriteNumber = 5127;
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = 1;
		this.Health = this.HealthMax;
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 0;
	}
}
