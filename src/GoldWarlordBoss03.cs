/// <summary>
/// Codex-hidden boss variant with a GooBlobHead drop, the GoldWarlordBoss01 speech text, a
/// PhysicalResistEffect built with 75 and 100, and twice the base health, refilled after the base
/// setup.
/// </summary>
public class GoldWarlordBoss03 : EnemyBoss
{
    public GoldWarlordBoss03(int _level)
        : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyBossName_GoldWarlord03");
        speech = textManager.GetText("EnemyBossSpeech_GoldWarlord01");
        spriteNumber = 8193;
        dropItem = new GooBlobHead();
        hueShift = 0.5f;

        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75, 100));

    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 2f);
        Health = HealthMax;
    }
}
