/// <summary>
/// Puzzle boss hidden from the codex, with the Wraith name and undead, bloodless, mana-burn strike
/// and physical-immunity effects. After the base setup runs, its health is fixed at 30, starting
/// full, and its damage at 10.
/// </summary>
public class AdvancedPuzzleBoss09 : EnemyBoss
{
    public AdvancedPuzzleBoss09(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_Wraith");
        spriteNumber = 8198;
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        effects.AddEffect(typeof(ImmunePhysicalEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = 30;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 10;
    }
}
