
/// <summary>
/// Puzzle boss hidden from the codex and shown with the DragonSpawn name; after base setup it
/// overrides health to 8 and damage to 7.
/// </summary>
public class DraculPuzzleBoss01 : EnemyBoss
{
    public DraculPuzzleBoss01(int _level) : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_DragonSpawn");
        spriteNumber = 8197;
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        HealthMax = 8;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        damage = 7;
    }
}
