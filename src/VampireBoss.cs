/// <summary>
/// Vampire boss: undead, life steal and blink, with twice the base health.
/// </summary>
public class VampireBoss : EnemyBoss
{
    public VampireBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_Vampire");
        location = textManager.GetText("EnemyBossLocation_Vampire");
        name = textManager.GetText("EnemyBossName_Vampire");
        speech = textManager.GetText("EnemyBossSpeech_Vampire");

        spriteNumber = 5126;

        // dropItem holds a new VampireHead for each boss instance.
        dropItem = new VampireHead();

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(LifeStealEffect));
        Effects.AddEffect(typeof(BlinkEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // This doubles whatever maximum the base setup left, then fills Health to it, so the boss
        // starts full. A maximum of 40 becomes 80, with Health 80.
        HealthMax = HealthMax * 2;
        Health = HealthMax;
    }
}
