/// <summary>
/// Puzzle boss hidden from the codex, with the Marwood name and cowardly and fast-regeneration
/// effects. After the base setup it has 39 health, starting full, and 8 damage, set through the
/// Damage property.
/// </summary>
public class AdvancedPuzzleBoss06 : EnemyBoss
{
    public AdvancedPuzzleBoss06(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyName_Marwood");
        spriteNumber = 8194;
        effects.AddEffect(typeof(CowardlyEffect));
        effects.AddEffect(typeof(FastRegenEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 39;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 8;
    }
}
