/// <summary>
/// Boss with localized codex, name and speech texts, a half hue shift and a GoatHead drop; its
/// maximum health is 2.5 times the base, truncated, and current health is refilled to it.
/// </summary>
public class GoldWarlordBoss : EnemyBoss
{
    public GoldWarlordBoss(int _level)
        : base(_level)
    {
        codexName = textManager.GetText("EnemyBossName_GoldWarlord_codex");
        description = textManager.GetText("EnemyBossDescription_GoldWarlord");
        location = textManager.GetText("EnemyBossLocation_GoldWarlord");
        name = textManager.GetText("EnemyBossName_GoldWarlord");
        speech = textManager.GetText("EnemyBossSpeech_GoldWarlord");
        spriteNumber = 5120;
        hueShift = 0.5f;
        dropItem = new GoatHead();
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 2.5f);
        Health = HealthMax;
    }
}
