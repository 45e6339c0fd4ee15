/// <summary>
/// Codex-hidden puzzle boss that starts cowardly. SetupLife and SetupDamage run the base setup
/// first, then override it with 999 health (starting full) and 999 damage.
/// </summary>
public class SokobanPuzzleBoss : EnemyBoss
{
    public SokobanPuzzleBoss(int _level)
        : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyName_PuzzleTroll");
        spriteNumber = 8194;

        Effects.AddEffect(typeof(CowardlyEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        HealthMax = 999;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();

        Damage = 999;
    }
}
