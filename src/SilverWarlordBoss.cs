/// <summary>
/// Boss of the silver warlord dungeon.
/// </summary>
public class SilverWarlordBoss : EnemyBoss
{
    public SilverWarlordBoss(int _level) : base(_level)
    {
        codexName = textManager.GetText("EnemyBossName_SilverWarlord_codex");
        description = textManager.GetText("EnemyBossDescription_SilverWarlord");
        location = textManager.GetText("EnemyBossLocation_SilverWarlord");
        name = textManager.GetText("EnemyBossName_SilverWarlord");
        speech = textManager.GetText("EnemyBossSpeech_SilverWarlord");

        spriteNumber = 5120;
        hueShift = 0.75f;

        // TriSwordItem is created along with each boss as its drop.
        dropItem = new TriSwordItem();

        // Death gaze is attached at construction, so it is active from the moment the boss spawns.
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1f));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Multiplies the base maximum by 2.5 and truncates: 41 gives 102.5 and then 102, with
        // health refilled to match.
        HealthMax = (int)(HealthMax * 2.5f);
        Health = HealthMax;
    }
}
