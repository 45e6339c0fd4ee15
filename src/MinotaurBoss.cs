/// <summary>
/// Minotaur boss with double health and 15 less damage than the base value. It has a knock-back
/// effect built with 100 and a berserker effect built with 0.95, and drops a minotaur head.
/// </summary>
public class MinotaurBoss : EnemyBoss
{
	public MinotaurBoss(int _level)
		: base(_level)
	{
		description = textManager.GetText("EnemyBossDescription_Minotaur");
		location = textManager.GetText("EnemyBossLocation_Minotaur");
		name = textManager.GetText("EnemyBossName_Minotaur");
		speech = textManager.GetText("EnemyBossSpeech_Minotaur");

		spriteNumber = 8200;


		dropItem = new MinotaurHead();


		KnockBackEffect stun = new KnockBackEffect(Effects, 100);
		Effects.AddEffectInstance(typeof(KnockBackEffect), stun);
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.95f));
	}


	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// The subtraction runs after the base sets Damage, so it offsets whatever the base
		// computed.
		Damage -= 15;
	}
}
