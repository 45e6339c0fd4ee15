/// <summary>
/// Boss of the first Binlor puzzle, hidden from the codex and reusing the goo blob name and sprite.
/// It has a physical resist instance of 50, 8 health and 11 damage.
/// </summary>
public class BinlorPuzzleBoss01 : EnemyBoss
{
    public BinlorPuzzleBoss01(int _level) : base (_level)
    {
        showCodex = false;
        name = textManager.GetText ("EnemyBossName_GooBlob");
        spriteNumber = 8193;
        Effects.AddEffectInstance (typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));

    }

    protected override void SetupLife()
    {
        // The base setup runs first so the fixed health below overrides it.
        base.SetupLife ();
        HealthMax = 8;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage ();
        damage = 11;
    }
}
