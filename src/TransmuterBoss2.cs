/// <summary>
/// A boss hidden from the codex with PhysicalResistEffect(50, 100) and MagicDamageEffect, 1.25
/// times base health and 1.5 times base damage.
/// </summary>
public class TransmuterBoss2 : EnemyBoss {
    public TransmuterBoss2(int _level)
        : base(_level) {
            showCodex = false;
            name = textManager.GetText("EnemyBossName_TransmuterBoss2");
            speech = textManager.GetText("EnemyBossSpeech_TransmuterBoss2");
            spriteNumber = 8192;

            Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50, 100));
            Effects.AddEffect(typeof(MagicDamageEffect));
    }

    override protected void SetupLife() {
        base.SetupLife();
        // The cast truncates: a base of 100 gives 125, and 99 gives 123. Health is refilled
        // afterwards.
        HealthMax = (int)(HealthMax * 1.25f);
        Health = HealthMax;
    }

    override protected void SetupDamage() {
        base.SetupDamage();
        // Damage is scaled after base.SetupDamage, so 10 becomes 15 and 7 becomes 10.
        Damage = (int)(Damage * 1.5f);
    }
}
