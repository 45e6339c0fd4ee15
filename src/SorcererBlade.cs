/// <summary>
/// A sorcerer's animated blade: bloodless, strikes first and hits hard, but has little health.
/// </summary>
public class SorcererBlade : EnemyBase
{
    public SorcererBlade(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_SorcererBlade");
        spriteNumber = 8199;
        hueShift = 0.5f;

        Effects.AddEffect(typeof(BloodlessEffect));
        Effects.AddEffect(typeof(FirstStrikeEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        HealthMax = (int)(HealthMax * 0.7f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        Damage = (int)(Damage * 1.3f);
    }
}
