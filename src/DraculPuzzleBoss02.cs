
/// <summary>
/// Puzzle boss hidden from the codex and shown with the DragonSpawn name; after base setup it
/// overrides health to 62 and damage to 9, whatever its level.
/// </summary>
public class DraculPuzzleBoss02 : EnemyBoss
{
    public DraculPuzzleBoss02(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_DragonSpawn");
        spriteNumber = 8197;
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        HealthMax = 62;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        damage = 9;
    }
}
