/// <summary>
/// A boss that takes its localized text from the text manager and drops an animated armour head. It
/// carries magic damage, corrosive and fifty death protection effects, and its damage is cut to 70
/// percent of the base value.
/// </summary>
public class ViciousAniArmourBoss : EnemyBoss
{
    public ViciousAniArmourBoss(int _level)
        : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_AnimatedArmourVicious");
        location = textManager.GetText("EnemyBossLocation_AnimatedArmourVicious");
        codexName = textManager.GetText("EnemyBossName_AnimatedArmourVicious_codex");
        name = textManager.GetText("EnemyBossName_AnimatedArmourVicious");
        speech = textManager.GetText("EnemyBossSpeech_AnimatedArmourVicious");

        spriteNumber = 8199;

        dropItem = new AnimatedArmourHead();

        Effects.AddEffect(typeof(MagicDamageEffect));

        int loopLength;
        loopLength = 50;
        // The same effect type is added fifty times in a row.
        for (int num = 0; num < loopLength; num += 1)
        {
            effects.AddEffect(typeof(DeathProtectionEffect));
        }

        Effects.AddEffect(typeof(CorrosiveEffect));        
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Runs after base.SetupDamage, which produces the starting value. A base of 100 becomes
        // 70, and 15 becomes (int)10.5 = 10 because the cast truncates.
        Damage = (int)(Damage * .7f);
    }
}
