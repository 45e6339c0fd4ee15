/// <summary>
/// Sets up the naga commander boss from localized texts, its sprite and a NagaHead drop, and gives
/// it a weakening strike plus physical and magic resist effects. It then doubles the health the
/// base computes and halves the base damage.
/// </summary>
public class NagaBoss : EnemyBoss
{
    public NagaBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_NagaCommander");
        location = textManager.GetText("EnemyBossLocation_NagaCommander");
        name = textManager.GetText("EnemyBossName_NagaCommander");
        speech = textManager.GetText("EnemyBossSpeech_NagaCommander");
        spriteNumber = 5133;
        dropItem = new NagaHead();

        Effects.AddEffect(typeof(WeakenStrikeEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50.0f, 100));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50.0f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Doubles whatever base.SetupLife computed, then refills Health to the new maximum.
        HealthMax = (int) (HealthMax * 2.0f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        // The cast truncates, so a base Damage of 7 becomes 3.
        Damage = (int) (Damage * 0.5f);
    }
}
