/// <summary>
/// A boss that drops a corrosive glove and has a weaken-strike effect. After the base setup its
/// maximum health is multiplied by five and its damage by 0.65, both truncated, with health reset
/// to full. A base damage of 10 gives 6.
/// </summary>
public class SilverMonkBoss : EnemyBoss
{
	public SilverMonkBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverMonk");
		location = textManager.GetText("EnemyBossLocation_SilverMonk");
		name = textManager.GetText("EnemyBossName_SilverMonk");
		speech = textManager.GetText("EnemyBossSpeech_SilverMonk");
		spriteNumber = 5122;
		
		dropItem = new CorrosiveGloveItem();

		Effects.AddEffect(typeof(WeakenStrikeEffect));
	}

	protected override void SetupLife() 
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 5f);
		Health = HealthMax;
	}
	
	protected override void SetupDamage() 
	{
		base.SetupDamage();
		Damage = (int)(Damage * 0.65f);
	}
}
