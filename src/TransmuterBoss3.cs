/// <summary>
/// A boss hidden from the codex with both physical and magic resistance at (30, 100), 1.25 times
/// base health and double base damage.
/// </summary>
public class TransmuterBoss3 : EnemyBoss {
    public TransmuterBoss3(int _level)
        : base(_level) {
            showCodex = false;
            name = textManager.GetText("EnemyBossName_TransmuterBoss3");
            speech = textManager.GetText("EnemyBossSpeech_TransmuterBoss3");
            spriteNumber = 8192;

            Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 30, 100));
            Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 30, 100));
    }

    override protected void SetupLife() {
        base.SetupLife();
        // The cast truncates, so a base of 80 gives 100 and 81 gives 101; Health is set to match.
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }

    override protected void SetupDamage() {
        base.SetupDamage();
        // Doubling happens after the base damage setup, so 12 becomes 24.
        Damage = (int)(Damage * 2f);
    }
}
