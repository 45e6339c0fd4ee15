/// <summary>
/// Puzzle boss hidden from the codex, with the Goat name, ImmunePhysicalEffect and hasSpoken
/// already set. After the base setup it has 1 health, starting full, and 35 damage.
/// </summary>
public class AdvancedPuzzleBoss05 : EnemyBoss
{
    public AdvancedPuzzleBoss05(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Goat");
        spriteNumber = 5120;
        effects.AddEffect(typeof(ImmunePhysicalEffect));
        hasSpoken = true;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 1;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 35;
    }
}
