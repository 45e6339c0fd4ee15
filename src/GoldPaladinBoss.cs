/// <summary>
/// Defines a boss with a weakening strike and physical and magic resistance effects, both created
/// with the same arguments (95f, 100). It has three times the base maximum health, starting at
/// full.
/// </summary>
public class GoldPaladinBoss : EnemyBoss
{
    public GoldPaladinBoss(int _level) : base(_level)
    {
        this.description = textManager.GetText("EnemyBossDescription_GoldPaladin");
        this.location = textManager.GetText("EnemyBossLocation_GoldPaladin");
        this.name = textManager.GetText("EnemyBossName_Naga");
        this.speech = textManager.GetText("EnemyBossSpeech_Naga");

        this.spriteNumber = 5133;

        this.Effects.AddEffect(typeof(WeakenStrikeEffect));
        this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 95f, 100));
        this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 95f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // A base of 40 gives 120.
        this.HealthMax = (int)(this.HealthMax * 3f);
        this.Health = this.HealthMax;
    }

}
