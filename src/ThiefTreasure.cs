/// <summary>
/// Enemy with first strike, no experience, bloodless and magic immunity effects. Health is 6 per
/// level and damage is 6 per level plus 2, each set after its base setup runs, so a level 11
/// treasure has 66 health and deals 68 damage.
/// </summary>
public class ThiefTreasure : EnemyBase
{
	public ThiefTreasure(int _level) : base(_level)
	{
		this.name = this.textManager.GetText("EnemyName_ThiefTreasure");
		this.spriteNumber = 3076;
		this.Effects.AddEffect(typeof(FirstStrikeEffect));
		this.Effects.AddEffect(typeof(NoExperienceEffect));
		this.Effects.AddEffect(typeof(BloodlessEffect));
		this.Effects.AddEffect(typeof(ImmuneMagicEffect));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = this.level * 6;
		this.Health = this.HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		this.Damage = 6 * this.level + 2;
	}
}
