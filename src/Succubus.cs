/// <summary>
/// Demon that drains life with magic strikes.
/// </summary>
public class Succubus : EnemyBase
{
    public Succubus(int _level) : base(_level)
    {
        name = textManager.GetText("EnemyName_Succubus");
        spriteNumber = 8196;
        hueShift = 0.75f;

        Effects.AddEffect(typeof(MagicDamageEffect));
        Effects.AddEffect(typeof(LifeStealEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // The cast truncates: a base of 11 gives 8.8, stored as 8.
        HealthMax = (int)(HealthMax * 0.8f);
        // Health is set to the reduced maximum, so the enemy starts at full health.
        Health = HealthMax;
    }
}
