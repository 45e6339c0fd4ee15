/// <summary>
/// Puzzle boss hidden from the codex, with the Golem name and no extra effects. After the base
/// setup it has 25 health, starting full, and 25 damage.
/// </summary>
public class AdvancedPuzzleBoss07 : EnemyBoss
{
    public AdvancedPuzzleBoss07(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Golem");
        spriteNumber = 8192;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 25;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 25;
    }
}
