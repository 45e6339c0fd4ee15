/// <summary>
/// Puzzle boss hidden from the codex, with the Warlock name and magic damage. After the base setup
/// runs, health is fixed at 168, starting full, and damage at 35.
/// </summary>
public class AdvancedPuzzleBoss04 : EnemyBoss
{
    public AdvancedPuzzleBoss04(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Warlock");
        spriteNumber = 5124;
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 168;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 35;
    }
}
