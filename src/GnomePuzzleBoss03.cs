/// <summary>
/// Serpent boss for the third gnome puzzle, hidden from the codex, with poison strike and magic
/// retaliation effects. It has a fixed 56 health and 13 damage, which overwrite the base values.
/// </summary>
public class GnomePuzzleBoss03 : EnemyBoss
{
    public GnomePuzzleBoss03(int _level) : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyBossName_Serpent");
        spriteNumber = 5125;

        Effects.AddEffect(typeof(PoisonStrikeEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 56;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 13;
    }
}
