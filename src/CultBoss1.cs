/// <summary>
/// First stage of a three-boss chain: its ReviveEffect spawns CultBoss2, and that boss's own
/// ReviveEffect spawns CultBoss3. It adds magic damage and drops a WraithHead.
/// </summary>
public class CultBoss1 : EnemyBoss
{
	public CultBoss1(int _level)
		: base(_level)
    {
		description = textManager.GetText("EnemyBossDescription_Cult");
		location = textManager.GetText("EnemyBossLocation_Cult");
        codexName = textManager.GetText("EnemyBossName_CultBoss1_codex1");

		name = textManager.GetText("EnemyBossName_CultBoss1");
		speech = textManager.GetText("EnemyBossSpeech_CultBoss1");
        spriteNumber = 5124;
		hueShift = 0.75f;

		dropItem = new WraithHead();

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, new EnemySpawnEvent(typeof(CultBoss2))));
	}

	protected override void SetupDamage()
    {
		base.SetupDamage();

		// Damage is raised by 25% and truncated, so a base of 10 becomes 12.
		Damage = (int)(Damage * 1.25);
	}
}
