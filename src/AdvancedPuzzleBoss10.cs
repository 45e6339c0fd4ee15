/// <summary>
/// Puzzle boss hidden from the codex, with the Ratling name and no extra effects. After the base
/// setup it has 15 health, starting full, and 20 damage.
/// </summary>
public class AdvancedPuzzleBoss10 : EnemyBoss
{
    public AdvancedPuzzleBoss10(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Ratling");
        spriteNumber = 8201;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 15;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 20;
    }
}
