/// <summary>
/// Boss of the third puzzle, with a localized description, location, name and speech, a flipped
/// Berserker portrait, magic retaliation and death protection, and fixed stats of 13 health and 10
/// damage.
/// </summary>
public class MysteraPuzzleBoss03 : EnemyBoss
{
    public MysteraPuzzleBoss03(int _level)
        : base(_level)
    {
        showCodex = false;

        description = textManager.GetText("EnemyBossDescription_MysteraPuzzle");
        location = textManager.GetText("EnemyBossLocation_MysteraPuzzle");
        name = textManager.GetText("EnemyBossName_MysteraPuzzle");
        speech = textManager.GetText("EnemyBossSpeech_MysteraPuzzle");

        string race = "Human";
        // The path is built from the race string, which gives textures/Portraits/Human/Berserker.
        spriteName = "textures/Portraits/" + race + "/Berserker";
        spriteNumber = 4096 * 9 + 4;
        spriteFlip = true;

        Effects.AddEffect(typeof(MagicRetaliationEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 13;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 10;
    }
}
