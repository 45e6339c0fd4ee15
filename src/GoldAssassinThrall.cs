/// <summary>
/// A level-scaled undead, bloodless thrall. SetupLife raises max health by 10 percent, truncated,
/// so 45 becomes 49, then refills health.
/// </summary>
public class GoldAssassinThrall : EnemyBase
{

    public GoldAssassinThrall( int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Thrall");
        spriteNumber = 5134;
        hueShift = 0.75f;

        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        HealthMax = (int)(HealthMax * 1.1f);
        Health = HealthMax;
    }
}
