/// <summary>
/// Codex-hidden boss variant dropping a MeatManHead, with six times the base health and 65 percent
/// of the base damage, truncated; e.g. 100 base health becomes 600.
/// </summary>
public class GoldWarlordBoss01 : EnemyBoss
{
    public GoldWarlordBoss01(int _level)
        : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyBossName_GoldWarlord01");
        speech = textManager.GetText("EnemyBossSpeech_GoldWarlord01");
        spriteNumber = 5122;
        dropItem = new MeatManHead();
        hueShift = 0.5f;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 6.0f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 0.65f);
    }
}
