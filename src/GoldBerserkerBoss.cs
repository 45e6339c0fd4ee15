/// <summary>
/// The gold berserker boss gets a PhysicalResistEffect built with 95 and 100. Its max health is
/// multiplied by five and refilled, and its damage is multiplied by 1.2 and truncated, so 12
/// becomes 14.
/// </summary>
public class GoldBerserkerBoss : EnemyBoss
{

    public GoldBerserkerBoss(int _level)
		: base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_GoldBerserker");
        location = textManager.GetText("EnemyBossLocation_GoldBerserker");
        name = textManager.GetText("EnemyBossName_GoldBerserker");
        speech = textManager.GetText("EnemyBossSpeech_GoldBerserker");
        spriteNumber = 5124;

        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 95f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        HealthMax *= 5;
        this.Health = HealthMax;
    }

    protected override void SetupDamage()
	{
        base.SetupDamage();

        Damage = (int)(Damage * 1.2);
	}
}
