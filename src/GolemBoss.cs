/// <summary>
/// Boss that drops a GolemHead, shares the Golem sprite number, carries a MagicResistEffect built
/// with 75 and 100 instead of 50, and doubles its base maximum health, refilling current health to
/// match.
/// </summary>
public class GolemBoss : EnemyBoss
{
    public GolemBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_Golem");
        location = textManager.GetText("EnemyBossLocation_Golem");
        name = textManager.GetText("EnemyBossName_Golem");
        speech = textManager.GetText("EnemyBossSpeech_Golem");
        spriteNumber = 8192;
        dropItem = new GolemHead();
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 2f);
        Health = HealthMax;
    }
}
