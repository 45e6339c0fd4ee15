/// <summary>
/// A boss with localized text and a vampire head drop, carrying undead, life steal, magic damage
/// and blink effects. It has five times the base life and 115 percent of the base damage.
/// </summary>
public class ViciousVampireBoss : EnemyBoss
{
    public ViciousVampireBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_VampireVicious");
        location = textManager.GetText("EnemyBossLocation_VampireVicious");
        codexName = textManager.GetText("EnemyBossName_VampireVicious_codex");
        name = textManager.GetText("EnemyBossName_VampireVicious");
        speech = textManager.GetText("EnemyBossSpeech_VampireVicious");

        spriteNumber = 5126;

        dropItem = new VampireHead();

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffectInstance(typeof(LifeStealEffect), new LifeStealEffect(Effects, 0.3f));
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(BlinkEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // A base maximum of 400 becomes 2000, and health is refilled to that value.
        HealthMax = HealthMax * 5;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // A base of 40 gives 46, and 10 gives (int)11.5 = 11 because the cast truncates.
        Damage = (int)(Damage * 1.15f);
    }

}
