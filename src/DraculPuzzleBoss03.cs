
/// <summary>
/// Puzzle boss hidden from the codex, with its own localized name, description, location and
/// speech, a portrait and a flipped sprite. After the base setup runs, it overrides health to 92
/// and damage to 12, whatever level it is given.
/// </summary>
public class DraculPuzzleBoss03 : EnemyBoss
{
    public DraculPuzzleBoss03(int _level)
        : base(_level)
    {
        showCodex = false;
        description = textManager.GetText("EnemyBossDescription_DraculPuzzle");

        location = textManager.GetText("EnemyBossLocation_DraculPuzzle");

        name = textManager.GetText("EnemyBossName_DraculPuzzle");

        speech = textManager.GetText("EnemyBossSpeech_DraculPuzzle");

        spriteName = "textures/Portraits/Orc/Paladin";
        spriteNumber = 38923;
        spriteFlip = true;
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        HealthMax = 92;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        damage = 12;
    }
}
