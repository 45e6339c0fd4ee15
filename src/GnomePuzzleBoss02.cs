/// <summary>
/// Serpent boss for the second gnome puzzle, hidden from the codex, with a poison strike. It has a
/// fixed 20 health and 11 damage, which overwrite the base's level-derived values.
/// </summary>
public class GnomePuzzleBoss02 : EnemyBoss
{
    public GnomePuzzleBoss02(int _level) : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyBossName_Serpent");
        spriteNumber = 5125;

        Effects.AddEffect(typeof(PoisonStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 20;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 11;
    }
}
