/// <summary>
/// Boss form of the wraith with a localized description, location, name and speech, and a wraith
/// head as its drop. It has the wraith's effects with a different resist setting, and health one
/// and a half times the base, truncated, so a base of 101 gives 151, refilled to full.
/// </summary>
public class WraithBoss : EnemyBoss
{

    public WraithBoss(int _level) : base (_level)
    {
        description = textManager.GetText("EnemyBossDescription_Wraith");
        location = textManager.GetText("EnemyBossLocation_Wraith");
        name = textManager.GetText("EnemyBossName_Wraith");
        speech = textManager.GetText("EnemyBossSpeech_Wraith");
        spriteNumber = 8198;
        dropItem = new WraithHead();

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(ManaBurnStrikeEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffectInstance(typeof(PhysicalResistEffect),
                                    new PhysicalResistEffect(Effects, 59, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        HealthMax = (int)(HealthMax * 1.5);
        Health = HealthMax;
    }
}
