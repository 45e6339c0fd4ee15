/// <summary>
/// Puzzle boss hidden from the codex, with the Djinn name, a physical resistance effect and magic
/// retaliation. Its setup overrides run the base version first and then replace the values with 17
/// health, starting full, and 6 damage.
/// </summary>
public class AdvancedPuzzleBoss01 : EnemyBoss
{
    public AdvancedPuzzleBoss01(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Djinn");
        spriteNumber = 8195;
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 35f, 100));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 17;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        damage = 6;
    }
}
