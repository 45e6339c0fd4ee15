/// <summary>
/// Boss of the third Binlor puzzle, hidden from the codex, with its own localized description,
/// location, name and speech. It shows a flipped elf sorcerer portrait and carries a physical
/// resist instance of 25 and a magic damage effect. It has 75 health and 4 damage.
/// </summary>
public class BinlorPuzzleBoss03 : EnemyBoss
{
    public BinlorPuzzleBoss03(int _level) : base (_level)
    {
        showCodex = false;
        description = textManager.GetText("EnemyBossDescription_BinlorPuzzle");
        location = textManager.GetText("EnemyBossLocation_BinlorPuzzle");
        name = textManager.GetText("EnemyBossName_BinlorPuzzle");
        speech = textManager.GetText("EnemyBossSpeech_BinlorPuzzle");
        string race = "Elf";
        // The path is built from the race string, giving "textures/Portraits/Elf/Sorcerer".
        spriteName = "textures/Portraits/" + race + "/Sorcerer";
        spriteNumber = 40966;
        spriteFlip = true;
        Effects.AddEffectInstance (typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
        Effects.AddEffect(typeof(MagicDamageEffect));

    }

    protected override void SetupLife()
    {
        // Base setup runs first so the fixed 75 health overrides it.
        base.SetupLife ();
        HealthMax = 75;
        Health = HealthMax;
    }
    protected override void SetupDamage()
    {
        base.SetupDamage ();
        damage = 4;
    }
}
