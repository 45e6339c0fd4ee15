/// <summary>
/// Boss of the first start puzzles, hidden from the codex.
/// </summary>
public class PuzzleBoss01 : EnemyBoss
{
    public PuzzleBoss01(int _level) : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Goat");
        spriteNumber = 5120;
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = HealthMax * 2;
        Health = HealthMax;
    }
}
