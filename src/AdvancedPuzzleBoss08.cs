/// <summary>
/// Puzzle boss hidden from the codex, with the Serpent name and PoisonStrikeEffect. The base setup
/// is followed by fixed values of 110 health, starting full, and 10 damage.
/// </summary>
public class AdvancedPuzzleBoss08 : EnemyBoss
{
    public AdvancedPuzzleBoss08(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Serpent");
        spriteNumber = 5125;
        effects.AddEffect(typeof(PoisonStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 110;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 10;
    }
}
