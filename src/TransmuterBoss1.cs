/// <summary>
/// A boss hidden from the codex with localized name and speech, a MagicResistEffect(75, 100), and
/// 1.5 times the base maximum health.
/// </summary>
public class TransmuterBoss1 : EnemyBoss {
    public TransmuterBoss1(int _level)
        : base(_level) {
            showCodex = false;
            name = textManager.GetText("EnemyBossName_TransmuterBoss1");
            speech = textManager.GetText("EnemyBossSpeech_TransmuterBoss1");
            spriteNumber = 8192;

            Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75, 100));
    }

    override protected void SetupLife() {
        base.SetupLife();
        // The cast truncates, so a base of 101 gives 151; Health is then refilled to the new
        // maximum.
        HealthMax = (int)(HealthMax * 1.5f);
        Health = HealthMax;
    }
}
