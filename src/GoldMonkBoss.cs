/// <summary>
/// Defines a boss with a physical resistance effect that drops a MeatManHead. It has twelve times
/// the base maximum health and 65 percent of the base damage.
/// </summary>
public class GoldMonkBoss : EnemyBoss
{
    public GoldMonkBoss(int _level) : base(_level)
    {
        this.description = textManager.GetText("EnemyBossDescription_GoldMonk");
        this.location = textManager.GetText("EnemyBossLocation_GoldMonk");
        this.name = textManager.GetText("EnemyBossName_GoldMonk");
        this.speech = textManager.GetText("EnemyBossSpeech_GoldMonk");

        this.spriteNumber = 5122;

        this.dropItem = new MeatManHead();

        this.hueShift = 0.5f;

        this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 25f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // A base of 50 gives 600, and Health starts full.
        this.HealthMax = (int)(this.HealthMax * 12f);
        this.Health = this.HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Truncates: a base damage of 10 becomes 6.
        this.Damage = (int)(this.Damage * 0.65f);
    }
}
