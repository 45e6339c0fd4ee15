/// <summary>
/// A boss with fixed stats. After the base setup, maximum health is set to 250 and damage to 125
/// whatever the level. It drops a platemail item and has two magic effects.
/// </summary>
public class SilverFighterBoss : EnemyBoss
{
	public SilverFighterBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverFighter");
		location = textManager.GetText("EnemyBossLocation_SilverFighter");
		name = textManager.GetText("EnemyBossName_SilverFighter");
		speech = textManager.GetText("EnemyBossSpeech_SilverFighter");
		spriteNumber = 8195;
		
		dropItem = new PlatemailItem();

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}

	protected override void SetupLife() 
	{
		base.SetupLife();
		HealthMax = 250;
		Health = HealthMax;
	}
	
	protected override void SetupDamage() 
	{
		base.SetupDamage();
		Damage = 125;
	}
}
