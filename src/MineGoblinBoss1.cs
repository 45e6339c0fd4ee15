/// <summary>
/// Goblin boss variant hidden from the codex. It is immune to physical damage, carries the magic
/// damage effect and drops a goblin head.
/// </summary>
public class MineGoblinBoss1 : EnemyBoss
{
    public MineGoblinBoss1(int _level)
        : base(_level)
    {
		showCodex = false;
        description = textManager.GetText("EnemyBossDescription_MineGoblin1");
        location = textManager.GetText("EnemyBossLocation_MineGoblin1");
        name = textManager.GetText("EnemyBossName_MineGoblin1");
		speech = textManager.GetText("EnemyBossSpeech_MineGoblin1");

		spriteNumber = 5123;
        dropItem = new GoblinHead();

		Effects.AddEffect(typeof(ImmunePhysicalEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
    }


    protected override void SetupLife()
    {
        base.SetupLife();
        // The factor of 1 leaves the maximum as the base set it. Health is still reset to that
        // maximum.
        HealthMax = (int)(HealthMax * 1f);
        Health = HealthMax;
    }


}
