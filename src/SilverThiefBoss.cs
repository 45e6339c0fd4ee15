/// <summary>
/// A boss with three times its base maximum health, starting full, and unchanged damage. It drops a
/// balanced sword and carries no added effects.
/// </summary>
public class SilverThiefBoss : EnemyBoss
{
	public SilverThiefBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverThief");
		location = textManager.GetText("EnemyBossLocation_SilverThief");
		name = textManager.GetText("EnemyBossName_SilverThief");
		speech = textManager.GetText("EnemyBossSpeech_SilverThief");
		spriteNumber = 8199;
		
		dropItem = new BalancedSwordItem();
	}

	protected override void SetupLife() 
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
