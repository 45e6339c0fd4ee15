/// <summary>
/// A boss with localized text, a flipped sprite and a spoon drop, carrying magic and physical
/// resist effects and a berserker effect. Its life is fixed at 5000 whatever level is passed in.
/// </summary>
public class ViciousGoatTowerBoss : EnemyBoss
{
    public ViciousGoatTowerBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_GoatTowerVicious");
        location = textManager.GetText("EnemyBossLocation_GoatTowerVicious");
        codexName = textManager.GetText("EnemyBossName_ViciousGoatTower_codex");
        name = textManager.GetText("EnemyBossName_ViciousGoatTower");
        speech = textManager.GetText("EnemyBossSpeech_ViciousGoatTower");

        spriteNumber = 5120;
        spriteFlip = true;

        dropItem = new SpoonItem();

        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 100));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));

    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Replaces the maximum that the base calculation produced, so life ignores the level.
        // Health is then refilled to the new maximum.
        HealthMax = 5000;
        Health = HealthMax;
    }
}
