/// <summary>
/// Boss of the second Binlor puzzle, hidden from the codex with the goo blob name and sprite. It
/// has a physical resist instance of 50, 23 health and 9 damage.
/// </summary>
public class BinlorPuzzleBoss02 : EnemyBoss
{
    public BinlorPuzzleBoss02(int _level) : base (_level)
    {
        showCodex = false;
        name = textManager.GetText ("EnemyBossName_GooBlob");
        spriteNumber = 8193;
        Effects.AddEffectInstance (typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));

    }

    protected override void SetupLife()
    {
        // Base setup runs first; the values set after it replace its results.
        base.SetupLife ();
        HealthMax = 23;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage ();
        damage = 9;
    }
}
