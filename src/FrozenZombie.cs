/// <summary>
/// Frozen Zombie
/// </summary>
public class FrozenZombie : EnemyBase
{
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="_level">Experience level</param>
    public FrozenZombie(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_FrozenZombie");        
        spriteNumber = 5121;
        hueShift = 0.25f;
        
        // Effects
        Effects.AddEffect(typeof(UndeadEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // HealthMax becomes 150% of the base maximum, truncated, so 30 gives 45; Health is reset
        // afterwards so the zombie starts full.
        HealthMax = (int)(HealthMax * 1.5);
        Health = HealthMax;        
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Damage becomes 85% of the base value, truncated, so 10 gives 8.
        Damage = (int)(Damage * 0.85);
    }

}
