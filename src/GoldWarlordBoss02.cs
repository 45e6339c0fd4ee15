/// <summary>
/// Codex-hidden boss variant with a WraithHead drop and the GoldWarlordBoss01 speech text; it is
/// undead and bloodless, burns mana, deals magic damage, carries a PhysicalResistEffect built with
/// 59 and 100, and has 1.5 times base health, e.g. 100 becomes 150.
/// </summary>
public class GoldWarlordBoss02 : EnemyBoss
{
    public GoldWarlordBoss02(int _level)
        : base(_level)
    {
        showCodex = false;

        name = textManager.GetText("EnemyBossName_GoldWarlord02");
        speech = textManager.GetText("EnemyBossSpeech_GoldWarlord01");
        spriteNumber = 8198;
        dropItem = new WraithHead();
        hueShift = 0.5f;

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));

        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 59, 100));

    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 1.5);
        Health = HealthMax;
    }
}
