/// <summary>
/// weak but big HP pool.. does very little damage
/// </summary>
public class WorldTroll01 : EnemyBase
{
    /// <summary>
    /// The level passes straight to the base. The constructor names the troll from text and adds
    /// cowardly, no-experience and bloodless effects.
    /// </summary>
    public WorldTroll01(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_WorldTroll01");
        spriteNumber = 8194;

        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(NoExperienceEffect));
        Effects.AddEffect(typeof(BloodlessEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();

        // Health is fixed at 999 at any level, overriding the base value, and the troll starts at
        // full health.
        HealthMax = 999;
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Damage is set to 4 after the base setup, so level does not change it.
        Damage = 4;
    }
}
