/// <summary>
/// Puzzle boss hidden from the codex, with the MeatMan name and no extra effects. The base setup
/// values are overwritten with 41 health, starting full, and 18 damage.
/// </summary>
public class AdvancedPuzzleBoss03 : EnemyBoss
{
    public AdvancedPuzzleBoss03(int _level)
        : base (_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_MeatMan");
        spriteNumber = 5122;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 41;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 18;
    }
}
