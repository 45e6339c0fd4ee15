/// <summary>
/// Defines a boss that starts with fast regeneration and a physical resistance effect, drops a
/// GoatHead, and has two and a half times the base maximum health, starting at full.
/// </summary>
public class GoldFighterBoss : EnemyBoss
{
    public GoldFighterBoss(int _level) : base(_level)
    {
        this.description = textManager.GetText("EnemyBossDescription_GoldFighter");
        this.location = textManager.GetText("EnemyBossLocation_GoldFighter");
        this.name = textManager.GetText("EnemyBossName_GoldFighter");
        this.speech = textManager.GetText("EnemyBossSpeech_GoldFighter");

        this.spriteNumber = 5120;
        this.hueShift = 0.5f;

        this.dropItem = new GoatHead();

        this.effects.AddEffect(typeof(FastRegenEffect));
        this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 25f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The cast truncates: a base of 101 gives 252.
        this.HealthMax = (int)(this.HealthMax * 2.5f);
        this.Health = this.HealthMax;
    }

}
