/// <summary>
/// Goblin boss with the goblin sprite, first strike, magic and physical resist effects, double
/// health and 1.2 times damage; it drops a GoblinHead.
/// </summary>
public class GoblinBoss : EnemyBoss
{
	public GoblinBoss(int _level) : base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_Goblin");
		location = textManager.GetText("EnemyBossLocation_Goblin");
		name = textManager.GetText("EnemyBossName_Goblin");
		speech = textManager.GetText("EnemyBossSpeech_Goblin");
		spriteNumber = 5123;
		dropItem = new GoblinHead();
		effects.AddEffect(typeof(FirstStrikeEffect));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 20f, 75));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 20f, 75));
    }
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2F);
		// Refills health to the doubled maximum, for example a base of 50 gives 100 out of 100.
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 1.2F);
	}
}
