/// <summary>
/// The gold blood mage boss has magic damage and magic retaliation effects and a hue-shifted
/// sprite. Damage is scaled by 1.25 and max health by 2.25, both truncated, and health is refilled,
/// so a base health of 40 gives 90.
/// </summary>
public class GoldBloodMageBoss : EnemyBoss
{

    public GoldBloodMageBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_GoldBloodMage");
        location = textManager.GetText("EnemyBossLocation_GoldBloodMage");
        name = textManager.GetText("EnemyBossName_GoldBloodMage");
        speech = textManager.GetText("EnemyBossSpeech_GoldBloodMage");

        spriteNumber = 8199;
        hueShift = 0.9f;

        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 1.25f);
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 2.25f);
        Health = HealthMax;
    }

}
