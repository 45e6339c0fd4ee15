/// <summary>
/// Codex-hidden naga commander boss that adds magic damage, builds both resist effects with 80
/// instead of 50, and multiplies base health by 2.25 while halving damage.
/// </summary>
public class NagaCommanderBoss : EnemyBoss
{   
    public NagaCommanderBoss(int _level) : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyBossName_NagaCommander");
        speech = textManager.GetText("EnemyBossSpeech_NagaCommander");
        spriteNumber = 5133;
        dropItem = new NagaHead();

        Effects.AddEffect(typeof(WeakenStrikeEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 80.0f, 100));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 80.0f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Scales the base maximum with truncation, so 100 becomes 225, then refills Health.
        HealthMax = (int) (HealthMax * 2.25f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        Damage = (int) (Damage * 0.5f);
    }
}
