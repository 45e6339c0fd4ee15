/// <summary>
/// A boss with ten times its base maximum health, starting full, and damage left as the base sets
/// it. It drops a stone sigil and has undead and bloodless effects.
/// </summary>
public class SilverPriestBoss : EnemyBoss
{
	public SilverPriestBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverPriest");
		location = textManager.GetText("EnemyBossLocation_SilverPriest");
		name = textManager.GetText("EnemyBossName_SilverPriest");
		speech = textManager.GetText("EnemyBossSpeech_SilverPriest");
		spriteNumber = 5121;
		
		dropItem = new StoneSigilItem();

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife() 
	{
		base.SetupLife();
		HealthMax = HealthMax * 10;
		Health = HealthMax;
	}
}
