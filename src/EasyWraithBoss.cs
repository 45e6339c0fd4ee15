/// <summary>
/// Builds an undead, bloodless boss with its codex flag off that drops a WraithHead, has mana-burn
/// strikes and magic damage, and gets a PhysicalResistEffect built with 60.0 and 75. The 1.0
/// multiplier leaves base health as it is before refilling it, while damage is scaled by 1.5 and
/// truncated, so 21 becomes 31.
/// </summary>
public class EasyWraithBoss : EnemyBoss
{
    public EasyWraithBoss(int _level)
        : base(_level)
    {
        showCodex = false;
        name = textManager.GetText("EnemyBossName_EasyWraith");
        speech = textManager.GetText("EnemyBossSpeech_EasyWraith");
        spriteNumber = 8198;
        dropItem = new WraithHead();

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));

        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 60.0f, 75));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 1.0f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 1.5f);
    }
}
