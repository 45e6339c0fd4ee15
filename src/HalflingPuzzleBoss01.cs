/// <summary>
/// Serpent boss hidden from the codex, with poison strike; SetupLife triples the base maximum
/// health and fills health to it.
/// </summary>
public class HalflingPuzzleBoss01 : EnemyBoss
{
    public HalflingPuzzleBoss01(int _level) : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Serpent");
        spriteNumber = 5125;
        Effects.AddEffect(typeof(PoisonStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 3f);
        Health = HealthMax;
    }
}
