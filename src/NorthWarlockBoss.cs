/// <summary>
/// Warlock boss of the northern wizard gateway: magic damage, twice the health, half again the damage.
/// </summary>
public class NorthWarlockBoss : EnemyBoss
{
    public NorthWarlockBoss(int _level) : base(_level)
    {
        description = textManager.GetText("EnemyBossDescription_NorthWarlock");
        location = textManager.GetText("EnemyBossLocation_NorthWarlock");
        name = textManager.GetText("EnemyBossName_NorthWarlock");
        speech = textManager.GetText("EnemyBossSpeech_NorthWarlock");
        spriteNumber = 5124;
        hueShift = 0.5f;
        dropItem = new WarlockHead();
        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(MagicRetaliationEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax *= 2;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 1.5f);
    }
}
