/// <summary>
/// Boss with localized texts, no drop item, Damage fixed at 300 after the base damage setup, and
/// regeneration, cowardly and magic retaliation effects plus three DeathProtectionEffect additions
/// made in a loop.
/// </summary>
public class GoldTransmuterBoss : EnemyBoss
{
    public GoldTransmuterBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_GoldTransmuter");
        location = textManager.GetText("EnemyBossLocation_GoldTransmuter");
        name = textManager.GetText("EnemyBossName_TransmuterBoss3");
        speech = textManager.GetText("EnemyBossSpeech_TransmuterBoss3");
        spriteNumber = 8192;
        dropItem = null;

        // default effects
        Effects.AddEffect(typeof(FastRegenEffect));
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));

        for (int i = 0; i < 3; i++)
        {
            effects.AddEffect(typeof(DeathProtectionEffect));
        }
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = 300;
    }

}
