/// <summary>
/// Boss of the silver tinker dungeon.
/// </summary>
public class SilverTinkerBoss : EnemyBoss
{
    public SilverTinkerBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_SilverTinker");
        location = textManager.GetText("EnemyBossLocation_SilverTinker");
        name = textManager.GetText("EnemyBossName_SilverTinker");
        speech = textManager.GetText("EnemyBossSpeech_SilverTinker");

        spriteNumber = 8195;

        // The boss drops nothing, and SilverTinkerHandler rerolls its effects whenever an
        // EnemyBlinkEvent names this type.
        dropItem = null;
        Effects.AddEffect(typeof(BlinkEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Triples the base maximum and refills health to it; a base of 40 becomes 120.
        healthMax = (int)(healthMax * 3f);
        health = healthMax;
    }

}
