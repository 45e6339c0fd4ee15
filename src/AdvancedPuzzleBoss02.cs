/// <summary>
/// Puzzle boss hidden from the codex, with the Djinn name, magic retaliation and first strike.
/// After the base setup runs, it is fixed at 28 health, starting full, and 999 damage.
/// </summary>
public class AdvancedPuzzleBoss02 : EnemyBoss
{
    public AdvancedPuzzleBoss02(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Djinn");
        spriteNumber = 8195;
        Effects.AddEffect(typeof(MagicRetaliationEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        this.HealthMax = 28;
        this.Health = this.HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        this.damage = 999;
    }
}
