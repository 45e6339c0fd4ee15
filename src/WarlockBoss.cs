/// <summary>
/// Boss variant of the warlock with localized boss texts, a warlock-head drop and magic damage. Its
/// base maximum health is doubled and current health refilled to match. Base damage is scaled by
/// 1.5 and truncated, so 7 becomes 10.
/// </summary>
public class WarlockBoss : EnemyBoss {
	public WarlockBoss(int _level) : base(_level) {
        description = textManager.GetText("EnemyBossDescription_Warlock");
        location = textManager.GetText("EnemyBossLocation_Warlock");
        name = textManager.GetText("EnemyBossName_Warlock");
        speech = textManager.GetText("EnemyBossSpeech_Warlock");
		spriteNumber = 5124;
		dropItem = new WarlockHead();
		Effects.AddEffect(typeof(MagicDamageEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax *= 2;
		Health = HealthMax;
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage*1.5f);
	}
}
