/// <summary>
/// Serpent boss for the first gnome puzzle, hidden from the codex, with a poison strike. It has a
/// fixed 41 health and 9 damage, which replace whatever the base derives from its level.
/// </summary>
public class GnomePuzzleBoss01 : EnemyBoss
{
    public GnomePuzzleBoss01(int _level) : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyBossName_Serpent");
        spriteNumber = 5125;

        Effects.AddEffect(typeof(PoisonStrikeEffect));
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
        damage = 9;
    }
}
